/*
 * Reacts to trigger volumes the character enters, branching on the other collider's tag. Branches
 * toggle GM interface objects such as the pick button, joystick and bike controls, move the
 * character and cameras, set Animator bools, and start timed coroutines. Most branches reach into
 * GM.levels[GM.Level - 1] and its children by index, so each level root must keep that child
 * order. temp keeps the last "park" or "book" object touched.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Person : MonoBehaviour {
    public Animator anim;
    public GameManager GM;
    public int countChecks;
    private int i;
    private int count;
    public GameObject temp;
    public GameObject ChildBroom;
    public GameObject ChildBottle;
    public GameObject ChildPlate;
    public GameObject childPlate2;
    public GameObject ChildPizza;

    public GameObject[] successPos;
    // Use this for initialization
    private void Start () {
        childPlate2.SetActive(false);
        ChildBottle.SetActive(false);
        ChildPlate.SetActive(false);
        anim = GetComponent<Animator>();
        countChecks = 0;
        if(GM.Level == 3)
        {
            ChildBroom.SetActive(true);
        }
        else
        {
            ChildBroom.SetActive(false);
        }
    }

    // Update is called once per frame
    private void Update () {

    }

    private void OnTriggerStay (Collider other) {

    }

    /// <summary>
    /// The tags are tested with separate if statements rather than else-if, so every matching
    /// branch runs. GM.Level counts from 1, so Level 3 selects levels[2] as the current level root.
    /// </summary>
    private void OnTriggerEnter (Collider other) {
        if (other.gameObject.CompareTag ("park")) {
            temp = other.gameObject;
            GM.PickBtn.SetActive (true);
            GM.JoyStick.SetActive (false);
            anim.SetBool ("walk", false);
            anim.SetBool ("run", false);
            anim.SetBool ("idle", true);
        }
        // The trigger is destroyed so it fires only once. The minimap is pointed at the current
        // playerCar, and the Bike coroutine swaps the character model for the vehicle. In level 10
        // the level's child 0/1 object is left untouched.
        if (other.gameObject.tag == "SitOnBike") {

            GM.map.GetComponent<MapCanvasController> ().playerTransform = GM.playerCar[gameplay.count].transform;
            Destroy (other.gameObject);
            if (GM.Level != 10) {
                GM.levels[GM.Level - 1].transform.GetChild (0).transform.GetChild (1).gameObject.SetActive (true);
            }
            GM.JoyStick.SetActive (false);
            GM.BikeControls[gameplay.count].SetActive (true);
            StartCoroutine (Bike ());
        }
        // Destroying the trigger and hiding the joystick stops the player from moving. Bathroom
        // then takes over the camera and character placement.
        if (other.gameObject.tag == "UnLock") {
            Destroy (other.gameObject);
            GM.JoyStick.SetActive (false);
            anim.SetBool ("walk", false);
            anim.SetBool ("run", false);
            anim.SetBool ("idle", true);
            StartCoroutine (Bathroom ());
        }
        // The checkpoint, pizza and burger triggers each enable child 1 of the level's child 0 and
        // destroy themselves, so each one counts only once.
        if (other.gameObject.tag == "CheckPoint") {
            Destroy (other.gameObject);
            GM.levels[GM.Level - 1].transform.GetChild (0).transform.GetChild (1).gameObject.SetActive (true);
        }

        if(other.gameObject.tag == "Pizza")
        {
            GM.PizzaOrder();
            GM.levels[GM.Level - 1].transform.GetChild (0).transform.GetChild (1).gameObject.SetActive(true);
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Burger")
        {
            GM.BurgerOrder();
            GM.levels[GM.Level - 1].transform.GetChild (0).transform.GetChild (1).gameObject.SetActive(true);
            Destroy(other.gameObject);
        }
        // The "remove" tag is acted on only in level 6. In other levels those triggers stay in
        // place.
        if (GM.Level == 6) {
            if (other.gameObject.tag == "remove") {
                Destroy (other.gameObject);

                GM.Info ();
            }
        }
        // The character snaps to the trigger's position. Children 1 and 2 of the level root are
        // enabled, and input is frozen in the idle pose.
        if (other.gameObject.tag == "race") {
            GM.Character[gameplay.count].transform.position = other.gameObject.transform.position;
            Destroy (other.gameObject);
            GM.levels[GM.Level - 1].transform.GetChild (0).transform.GetChild (1).gameObject.SetActive (true);
            GM.levels[GM.Level - 1].transform.GetChild (1).gameObject.SetActive (true);
            GM.levels[GM.Level - 1].transform.GetChild (2).gameObject.SetActive (true);
            GM.JoyStick.SetActive (false);
            anim.SetBool ("walk", false);
            anim.SetBool ("run", false);
            anim.SetBool ("idle", true);
        }
        if (other.gameObject.tag == "book") {
            GM.PickBtn.SetActive (true);
            temp = other.gameObject;
        }
        // The enemy's collider is disabled rather than the enemy being destroyed. The character is
        // reset to the position and rotation of level child 5, with the joystick hidden.
        if (other.gameObject.tag == "Enemy") {

            other.gameObject.GetComponent<BoxCollider> ().enabled = false;
            GM.Character[gameplay.count].transform.position = GM.levels[GM.Level - 1].transform.GetChild (5).transform.position;
            GM.Character[gameplay.count].transform.rotation = GM.levels[GM.Level - 1].transform.GetChild (5).transform.rotation;
            GM.JoyStick.SetActive (false);
            anim.SetBool ("walk", false);
            anim.SetBool ("run", false);
            anim.SetBool ("idle", true);
        }
        // The finish line is hidden, not destroyed. Outside level 6 the vehicle camera stops
        // following its target. Levels 2 and 9 sit, levels 5 and 8 deliver after 4 seconds, and
        // other levels idle. Every case also starts LevelUp, which sets GM.win 2 seconds later.
        if (other.gameObject.tag == "finishLine") {
            other.gameObject.SetActive (false);
            if (GM.Level != 6) {
                GM.MainCamera.GetComponent<VehicleCamera> ().target = null;
            }
            anim.SetBool ("walk", false);
            anim.SetBool ("run", false);
            GM.JoyStick.SetActive (false);
            if (GM.Level == 2 || GM.Level == 9) {
                StartCoroutine (SitWait ());
            } else if (GM.Level == 5 || GM.Level == 8) {
                StartCoroutine (Deliever ());
            } else {
                anim.SetBool ("idle", true);
            }
            StartCoroutine (LevelUp ());
        }
    }

    /// <summary>
    /// Starts the pick animation 4 seconds after the finish line; it is reached only from levels 5
    /// and 8.
    /// </summary>
    private IEnumerator Deliever () {
        yield return new WaitForSeconds (4);
        anim.SetBool ("pick", true);
    }

    /// <summary>
    /// Leaving any trigger hides the car button, whatever its tag.
    /// </summary>
    private void OnTriggerExit (Collider other) {
        GM.CarButton.SetActive (false);
    }

    private IEnumerator RingDelay () {
        yield return new WaitForSeconds (0.001f);
    }

    private IEnumerator CameraTranslate () {
        yield return new WaitForSeconds (2);
        GM.win = true;
    }

    private IEnumerator LevelUp () {
        yield return new WaitForSeconds (2);
        GM.win = true;

    }
    /// <summary>
    /// Runs after the UnLock trigger. At 1 second it fades. At 2 seconds it moves the character to
    /// level child 1 and swaps the main camera for cameraAction placed at child 2. At 3 seconds it
    /// shows the wash button.
    /// </summary>
    private IEnumerator Bathroom()
    {
        yield return new WaitForSeconds(1);
        GM.ImageFade();
        yield return new WaitForSeconds(1);
        GM.Character[gameplay.count].transform.position = GM.levels[GM.Level - 1].transform.GetChild(1).transform.position;
        GM.Character[gameplay.count].transform.rotation = GM.levels[GM.Level - 1].transform.GetChild(1).transform.rotation;
        GM.MainCamera.SetActive(false);
        GM.cameraAction.transform.position = GM.levels[GM.Level - 1].transform.GetChild(2).transform.position;
        GM.cameraAction.transform.rotation = GM.levels[GM.Level - 1].transform.GetChild(2).transform.rotation;
        GM.cameraAction.SetActive(true);
        yield return new WaitForSeconds(1);
        GM.washBtn.SetActive(true); 

    }
    /// <summary>
    /// Runs 1 second after the finish line: level 2 plays clean, and any other level plays respect,
    /// which in practice means level 9.
    /// </summary>
    private IEnumerator SitWait()
    {
        yield return new WaitForSeconds(1);
        if (GM.Level == 2)
        {           
            anim.SetBool("clean", true);

        }
        else
        {
            anim.SetBool("respect", true);
        }
    }
    /// <summary>
    /// Fades first, and after 1 second hides the walking character, enables the playerCar's child
    /// objects and turns off the main camera. Bike controls are enabled again after one more
    /// second.
    /// </summary>
    private IEnumerator Bike()
    {
        GM.ImageFade();
        yield return new WaitForSeconds(1);
        GM.Character[gameplay.count].SetActive(false);
        GM.playerCar[gameplay.count].transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);
        GM.playerCar[gameplay.count].transform.GetChild(1).gameObject.SetActive(true);
        GM.MainCamera.SetActive(false);
        yield return new WaitForSeconds(1);
        GM.BikeControls[gameplay.count].SetActive(true);
    }
}
