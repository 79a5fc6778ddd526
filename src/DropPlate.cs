/*
 * Places the carried plate when the player enters this trigger. Entry blocks the joystick and,
 * except in level 4, snaps the character onto this trigger's position and rotation. It then hides
 * both held plates and starts the pick animation. Drop moves GM.plate in front of the character,
 * shows it, restores the joystick and idle animation, and destroys this trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DropPlate : MonoBehaviour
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
        if(other.gameObject.CompareTag("Player"))
        {
            GM.JoyStick.SetActive(false);
            if(GM.Level !=4)
            {
            GM.Character[gameplay.count].transform.position = transform.position;
            GM.Character[gameplay.count].transform.rotation = transform.rotation;
            }
            // Held plates vanish on entry; Drop has no wait before placing the scene plate, so it
            // reappears in the same frame.
            GM.Character[gameplay.count].GetComponent<Person>().ChildPlate.SetActive(false);
            GM.Character[gameplay.count].GetComponent<Person>().childPlate2.SetActive(false);
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("walk",false);
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("run",false);
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("pick",true);
            StartCoroutine(Drop());
        }
    }
    /// <summary>
    /// Everything up to the final yield runs during the StartCoroutine call itself, inside the same
    /// OnTriggerEnter.
    /// </summary>
    IEnumerator Drop()
    {
        print("1");
        print("2");
        // World-space offset of 0.55 up and 1 along negative z.
        GM.plate.transform.position = GM.Character[gameplay.count].transform.position + new Vector3(0,0.55f,-1);
        GM.plate.SetActive(true);
        GM.JoyStick.SetActive(true);
        print("Off q nai ho rai");
        GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("pick",false);
        GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("idle",true);
        
        // In levels 4 and 6 the level's child is not shown here.
        if(GM.Level != 6 && GM.Level != 4)
            GM.levels[GM.Level-1].transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);
        Destroy(this.gameObject);
        yield return null;
    }

}
