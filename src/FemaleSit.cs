using UnityEngine;

public class FemaleSit : MonoBehaviour
{
    public GameManager GM;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.CompareTag("Person"))
        {
            // Spline movement is turned off first so the path does not move her off the seat.
            GM.L3_female.GetComponent<SWS.splineMove>().enabled = false;
            GM.L3_female.transform.position = transform.position;
            GM.L3_female.transform.rotation = transform.rotation;
            GM.L3_female.GetComponent<Customer>().anim.SetBool("sit",true);
        }
    }
}
