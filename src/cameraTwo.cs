using UnityEngine;

public class cameraTwo : MonoBehaviour
{
    public GameManager GM;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Drifts right at 2 units/s and up at 1 unit/s in local axes. LookAt re-aims the camera
        // every frame, so those axes keep turning.
        transform.Translate(Vector3.right * Time.deltaTime * 2);
        transform.Translate(Vector3.up *  Time.deltaTime);
        transform.LookAt(GM.ObjectToSee.transform);
    }
}
