/*
 * Drives a door Animator. Outside level 1, a collider tagged Player or Person opens the door,
 * which closes 2 seconds later. Separately, GM.unLock opens it after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class door : MonoBehaviour {
    public GameManager GM;
    public Animator anim;

    // Start is called before the first frame update
    void Start () {

    }

    // Update is called once per frame
    void Update () {
        // unLock stays true until Delay clears it 2 seconds later, so a new Delay starts on every
        // frame in between.
        if (GM.unLock) {

            StartCoroutine (Delay ());
        }
    }

    private void OnTriggerEnter (Collider other) {
        if (GM.Level != 1) {
            if (other.gameObject.tag == "Player" || other.gameObject.tag == "Person") {
                print ("Hello");
                anim.SetBool ("open", true);
                StartCoroutine (DoorClose ());

            }
        }
    }

    private IEnumerator DoorClose () {
        yield return new WaitForSeconds (2);
        anim.SetBool ("open", false);
        anim.SetBool ("idle", true);
    }

    private IEnumerator Delay () {
        yield return new WaitForSeconds (2);
        // Halves global game speed, which also stretches all later scaled WaitForSeconds timers.
        Time.timeScale = .5f;
        anim.SetBool ("open", true);
        GM.unLock = false;
    }
}
