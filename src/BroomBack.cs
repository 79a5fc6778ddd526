/*
 * Returns a carried broom when the player reaches this trigger. Entry blocks the joystick and
 * plays the pick animation. One second later, Pickup shows GM.Broom, hides the character's
 * ChildBroom, destroys this trigger, shows the level's child and re-enables the joystick.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BroomBack : MonoBehaviour
{
    public GameManager GM;
    public GameObject temp;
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
        if(other.gameObject.CompareTag("Player"))
        {
            // Kept for Pickup, which destroys it.
            temp = gameObject;
            GM.JoyStick.SetActive(false);
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("walk",false);
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("run",false);
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("pick",true);
            StartCoroutine(Pickup());
            
        }
    }
    IEnumerator Pickup()
    {
        yield return new WaitForSeconds(1f);
        GM.Broom.SetActive(true);
        GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("pick",false);
        GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("idle",true);
        GM.Character[gameplay.count].GetComponent<Person>().ChildBroom.SetActive(false);
        // Destroy takes effect after the current frame, so the lines after it in Pickup still run.
        Destroy(temp);
        GM.levels[GM.Level-1].transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);
        GM.JoyStick.SetActive(true);
        print("abc");
    }
}
