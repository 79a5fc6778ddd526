using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Bottle : MonoBehaviour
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
        // Joystick is blocked while the pick animation plays; Pickup completes it a second later.
        if(other.gameObject.CompareTag("Player"))
        {   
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
        GM.JoyStick.SetActive(true);
        // The scene bottle is hidden as the held one is shown, so one copy is visible.
        GM.Bottle.SetActive(false);
        GM.Character[gameplay.count].GetComponent<Person>().ChildBottle.SetActive(true);
        GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("pick",false);
        GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("idle",true);
        GM.levels[GM.Level-1].transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);
        // Removing the trigger keeps a later entry from repeating the pickup.
        Destroy(this.gameObject);

    }
}
