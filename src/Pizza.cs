using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Pizza : MonoBehaviour
{
    
    public GameManager GM;
    public GameObject temp;
    public GameObject ring;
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
        if(other.gameObject.CompareTag("Player"))
        {
            // Marks the first dish; Plate2 raises this to 2, which Burger requires for a win.
            GameManager.dishCount = 1;
            temp = gameObject;
            print("Eneted in Pizza");
            GM.JoyStick.SetActive(false);
            // Held plates are hidden at once; the scene plate appears in the same frame because
            // Drop does not wait.
            GM.Character[gameplay.count].GetComponent<Person>().ChildPlate.SetActive(false);
            GM.Character[gameplay.count].GetComponent<Person>().childPlate2.SetActive(false);
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("walk",false);
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("run",false);
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("pick",true);
            // The ring is removed so it no longer shows this pickup.
            Destroy(ring);
            // Child 2 is lit here; child 1 follows in Drop.
            GM.levels[GM.Level-1].transform.GetChild(0).transform.GetChild(2).gameObject.SetActive(true);
            StartCoroutine(Drop());
        }
    }
    IEnumerator Drop()
    {
        print("1");
        print("2");
        // The plate reappears 0.8 up and 1 back along world z from the character.
        GM.plate.transform.position = GM.Character[gameplay.count].transform.position + new Vector3(0,0.8f,-1);
        GM.plate.SetActive(true);
        GM.JoyStick.SetActive(true);
        print("Off q nai ho rai");
        GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("pick",false);
        GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("idle",true);
        if(GM.Level != 6 && GM.Level != 7)
            GM.levels[GM.Level-1].transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);
        Destroy(this.gameObject);
        yield return null;
    }
}
