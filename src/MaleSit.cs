using UnityEngine;

public class MaleSit : MonoBehaviour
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
            // Any Person-tagged object entering snaps L3_male onto this seat and starts sit.
            GM.L3_male.transform.position = transform.position;
            GM.L3_male.transform.rotation = transform.rotation;
            GM.L3_male.GetComponent<Customer>().anim.SetBool("sit",true);
        }
    }
}
