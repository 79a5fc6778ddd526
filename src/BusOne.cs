using UnityEngine;

public class BusOne : MonoBehaviour
{
    float forwardSpeed = 0f;
    // Start is called before the first frame update
    void Start()
    {
        forwardSpeed = 50f;
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.forward * Time.deltaTime * forwardSpeed);
        if(forwardSpeed > 0)
        {
            // From 50, losing 4 per second, the bus coasts to a stop in about 12.5 s.
            forwardSpeed -= Time.deltaTime * 4f;
        }
        
    }
}
