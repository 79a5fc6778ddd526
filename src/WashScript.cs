/*
 * When a collider tagged Player enters this trigger, it snaps GM.Character[gameplay.count] to this
 * object's pose and sets its animator to idle. It then swaps the joystick for the hand button,
 * enables a nested object of the current level, and destroys itself, so it fires once.
 */
using UnityEngine;

public class WashScript : MonoBehaviour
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

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {

            GM.Character[gameplay.count].transform.position = gameObject.transform.position;
            GM.Character[gameplay.count].transform.rotation = gameObject.transform.rotation;
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("walk", false);
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("run", false);
            GM.Character[gameplay.count].GetComponent<Person>().anim.SetBool("idle", true);
            
            GM.HandBtn.SetActive(true);
            GM.JoyStick.SetActive(false);
            // GM.Level is treated as 1-based, so Level 1 selects levels[0] and enables that
            // level's first child's second child.
            GM.levels[GM.Level - 1].transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);
            Destroy(gameObject);

            
        }
    }
}
