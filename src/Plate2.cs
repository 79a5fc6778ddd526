/*
 * Picks up the second plate. Entry sets the static GameManager.dishCount to 2, starts the pick
 * animation, and at once enables child 0 of the level's first child along with its MapMarker flag.
 * One second later, Pickup hides GM.plate2, shows the held childPlate2, returns to idle, shows
 * child 1, turns the joystick on and destroys this trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Plate2 : MonoBehaviour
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
            GameManager.dishCount = 2;
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("walk",false);
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("run",false);
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("pick",true);
            // Pickup's first step is the wait, so the marker lines after this still run before any
            // of its work.
            StartCoroutine(Pickup());
            GM.levels[GM.Level-1].transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);
            GM.levels[GM.Level-1].transform.GetChild(0).transform.GetChild(0).GetComponent<MapMarker>().isActive = true;
        }
    }
    IEnumerator Pickup()
    {
        yield return new WaitForSeconds(1f);
        GM.plate2.SetActive(false);
        GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("pick",false);
        GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("idle",true);
        GM.Character[gameplay.count].GetComponent<Person>().childPlate2.SetActive(true);
        GM.levels[GM.Level-1].transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);
        GM.JoyStick.SetActive(true);
        Destroy(gameObject);
    }
}
