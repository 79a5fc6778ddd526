/*
 * Picks up the scene plate when the player enters this trigger. Entry starts the pick animation
 * and, in level 7, first calls GM.PickupPizza. After one second, Pickup hides GM.plate, shows the
 * held ChildPlate, returns to idle, shows the level's child 1 (plus child 2 in level 7) and
 * destroys this trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Plate : MonoBehaviour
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
            if(GM.Level == 7)
            {
                GM.PickupPizza();
            }
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("walk",false);
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("run",false);
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("pick",true);
            StartCoroutine(Pickup());
        }
    }
    IEnumerator Pickup()
    {
        // Unlike the drop scripts, neither method here touches the joystick, so it is left as it
        // was.
        yield return new WaitForSeconds(1f);
        GM.plate.SetActive(false);
        GM.Character[gameplay.count].GetComponent<Person>().ChildPlate.SetActive(true);
        GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("pick",false);
        GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("idle",true);
        GM.levels[GM.Level-1].transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);
        if(GM.Level == 7)
        {
            GM.levels[GM.Level-1].transform.GetChild(0).transform.GetChild(2).gameObject.SetActive(true);
        }
        Destroy(this.gameObject);
    }
    
}
