/*
 * Reacts to trigger hits on this object. A CheckPoint is destroyed and a child of the current
 * level is shown. A BikeOff trigger adds drag to the vehicle at index gameplay.count, points the
 * map at the matching character, hides the vehicle controls and starts BikeOff, which moves
 * control from vehicle to character across two one-second waits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BikePlayer : MonoBehaviour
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
        if(other.gameObject.CompareTag("CheckPoint"))
        {
            Destroy(other.gameObject);
            // GM.Level is one-based, so level 1 reads levels[0]; the object shown is child 1 of
            // that level's child 0.
            GM.levels[GM.Level-1].transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);
        }
        if(other.gameObject.CompareTag("BikeOff"))
        {
            GM.playerCar[gameplay.count].GetComponent<Rigidbody>().drag = 5;
            Destroy(other.gameObject);
            GM.map.GetComponent<MapCanvasController>().playerTransform = GM.Character[gameplay.count].transform;


            GM.levels[GM.Level-1].transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);
            GM.BikeControls[gameplay.count].SetActive(false);
            StartCoroutine(BikeOff());

        }
    }
    IEnumerator BikeOff()
    {
        GM.ImageFade();
        yield return new WaitForSeconds(1f);
        // The (-2,0,2) offset is in world axes, not the vehicle's, so the drop-off spot ignores
        // which way the vehicle faces.
        GM.Character[gameplay.count].transform.position = GM.playerCar[gameplay.count].transform.position + new Vector3(-2f,0,2f);
        GM.Character[gameplay.count].transform.rotation = GM.playerCar[gameplay.count].transform.rotation;
        GM.playerCar[gameplay.count].transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
        GM.playerCar[gameplay.count].transform.GetChild(1).gameObject.SetActive(false);

        GM.Character[gameplay.count].SetActive(true);
        GM.MainCamera.SetActive(true);
        
        yield return new WaitForSeconds(1f);
        GM.JoyStick.SetActive(true);
        GM.playerCar[gameplay.count].GetComponent<Rigidbody>().isKinematic = true;

    }

}
