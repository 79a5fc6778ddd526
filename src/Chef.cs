using UnityEngine;

public class Chef : MonoBehaviour
{
    public Animator anim;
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
        if(other.gameObject.CompareTag("stop"))
        {
            // The stop trigger is destroyed so cooking starts only once.
            Destroy(other.gameObject);
            anim.SetBool("cook",true);
        }
    }
}
