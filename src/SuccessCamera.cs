using UnityEngine;

public class SuccessCamera : MonoBehaviour
{
    public Transform Player;
    public GameManager GM;
    // Start is called before the first frame update
    void Start()
    {
        // Takes the character chosen by gameplay.count at start; a later change of selection is
        // not followed.
        Player=GM.Character[gameplay.count].transform;
        
    }

    // Update is called once per frame
    void Update()
    {
        // Level 2 dollies straight back; other levels orbit sideways at 3 units per second while
        // facing the player.
        if (GM.Level == 2)
        {
            transform.Translate(Vector3.back * Time.deltaTime);

        }
        else
        {
            transform.Translate(Vector3.right * Time.deltaTime * 3);
            transform.LookAt(Player.transform);
        }
    }
}
