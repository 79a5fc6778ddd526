/*
 * Reacts only when the player touches it during level 2: stops the walk and run animations, stores
 * this object in GM.temp, and swaps the joystick for the pick button. Other levels ignore the
 * contact.
 */
using UnityEngine;

public class Broom : MonoBehaviour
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
    void OnTriggerEnter (Collider other)
    {
        if(other.gameObject.CompareTag("Player") && GM.Level == 2)
        {
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("walk",false);
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("run",false);
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("idle",true);
            GM.temp = gameObject;
            GM.PickBtn.SetActive(true);
            GM.JoyStick.SetActive(false);
        }
    }
}
