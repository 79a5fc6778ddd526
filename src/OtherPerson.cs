/*
 * Each frame, this moves toward the GM.Character entry chosen by gameplay.count while facing it.
 * It switches its Animator between run and idle depending on how far away that character is.
 */
using UnityEngine;

public class OtherPerson : MonoBehaviour
{
    private float distance;
    public GameManager GM;
    public Animator anim;

    // Use this for initialization
    private void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    private void Update()
    {
        distance = Vector3.Distance(transform.position, GM.Character[gameplay.count].transform.position);
        // Beyond 3 units it moves forward at 5 units per second and then turns to face the target.
        // At 3 units or closer it stays put and idles.
        if (distance > 3)
        {
            transform.Translate(Vector3.forward * Time.deltaTime * 5);
            transform.LookAt(GM.Character[gameplay.count].transform);
            run();
        }
        else
        {
            idle();
        }
    }

    private void run()
    {
        anim.SetBool("idle", false);
        anim.SetBool("run", true);
    }

    private void idle()
    {
        anim.SetBool("idle", true);
        anim.SetBool("run", false);
    }
}
