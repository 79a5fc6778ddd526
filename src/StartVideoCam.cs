using UnityEngine;

public class StartVideoCam : MonoBehaviour
{
    float speed;
    public GameManager GM;
    // Start is called before the first frame update
    void Start()
    {
        speed = 2;
    }

    // Update is called once per frame
    void Update()
    {

        transform.Translate(Vector3.left * Time.deltaTime);
        transform.Translate(Vector3.down * Time.deltaTime * speed);
        // Keeps looking at child 5 of the current level while drifting.
        transform.LookAt(GM.levels[GM.Level-1].transform.GetChild(5).transform);
        // From 2, dropping 0.5 per second, descent stops at 4 s and then becomes a climb.
        speed-=Time.deltaTime/2;
    }
}
