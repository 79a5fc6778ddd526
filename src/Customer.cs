using UnityEngine;

public class Customer : MonoBehaviour
{
    public GameManager GM;
    public Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        // Overrides any Animator set in the Inspector with this object's own.
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
