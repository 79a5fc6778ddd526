/*
 * Sets down the carried bottle when the player enters this trigger. The joystick turns off and the
 * pick animation starts at once. One second later, Drop moves GM.Bottle just in front of the
 * character, shows it, hides the held ChildBottle, returns to idle and removes this trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DropBottle : MonoBehaviour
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
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("walk",false);
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("run",false);
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("pick",true);
            StartCoroutine(Drop());
        }
    }
    IEnumerator Drop()
    {
        yield return new WaitForSeconds(1f);
        // The offset is in world space, 0.8 up and 1 along negative z, whatever the character's
        // facing.
        GM.Bottle.transform.position = GM.Character[gameplay.count].transform.position + new Vector3(0,0.8f,-1);
        GM.Bottle.SetActive(true);
        GM.JoyStick.SetActive(true);
        GM.Character[gameplay.count].GetComponent<Person>().ChildBottle.SetActive(false);
        GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("pick",false);
        GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("idle",true);
        // In level 6 the level's child object is not shown.
        if(GM.Level !=6)
            GM.levels[GM.Level-1].transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);
        Destroy(this.gameObject);
    }
}
