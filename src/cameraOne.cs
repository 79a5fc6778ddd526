using UnityEngine;

public class cameraOne : MonoBehaviour
{
    public GameManager GM;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Moves up 2 units per second in local space, independent of frame rate, while staying
        // aimed at GM.ObjectToSee.
        transform.Translate(Vector3.up * Time.deltaTime * 2);
        transform.LookAt(GM.ObjectToSee.transform);
    }
}
