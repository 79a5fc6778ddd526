/*
 * Switches the view between GM.MainCamera and five extra camera objects by activating exactly one
 * and deactivating the other five. Start hides the extras, and each public switch method rewrites
 * all six active flags. BusComing runs a timed sequence: GM.ImageFade, then either the one-time
 * tutorial with GM.cameraAction shown, or a return to the main camera. The static
 * GameManager.tutorialSeen flag is shared by every instance, so the tutorial branch runs once per
 * application run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class VideoCamera : MonoBehaviour
{
    public GameManager GM;


    public GameObject CamOne, CamTwo, CamThree, CamFour, CamFive, NewCam;

    // Start is called before the first frame update
    void Start()
    {
        // Only the five extras are hidden here; GM.MainCamera keeps whatever state it already had.
        CamOne.SetActive(false);
        CamTwo.SetActive(false);
        CamThree.SetActive(false);
        CamFour.SetActive(false);
        CamFive.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void MainCamera()
    {
        GM.MainCamera.SetActive(true);
        CamOne.SetActive(false);
        CamTwo.SetActive(false);
        CamThree.SetActive(false);
        CamFour.SetActive(false);
        CamFive.SetActive(false);
    }

    /// <summary>
    /// All six SetActive calls are needed, because skipping one would leave a previously chosen
    /// camera active alongside the new one.
    /// </summary>
    public void CameraOne()
    {
        GM.MainCamera.SetActive(false);
        CamOne.SetActive(true);
        CamTwo.SetActive(false);
        CamThree.SetActive(false);
        CamFour.SetActive(false);
        CamFive.SetActive(false);
    }
    public void CameraTwo()
    {
        GM.MainCamera.SetActive(false);
        CamOne.SetActive(false);
        CamTwo.SetActive(true);
        CamThree.SetActive(false);
        CamFour.SetActive(false);
        CamFive.SetActive(false);
    }

    public void CameraThree()
    {
        GM.MainCamera.SetActive(false);
        CamOne.SetActive(false);
        CamTwo.SetActive(false);
        CamThree.SetActive(true);
        CamFour.SetActive(false);
        CamFive.SetActive(false);
    }

    public void CameraFour()
    {
        GM.MainCamera.SetActive(false);
        CamOne.SetActive(false);
        CamTwo.SetActive(false);
        CamThree.SetActive(false);
        CamFour.SetActive(true);
        CamFive.SetActive(false);
    }

    public void CameraFive()
    {
        GM.MainCamera.SetActive(false);
        CamOne.SetActive(false);
        CamTwo.SetActive(false);
        CamThree.SetActive(false);
        CamFour.SetActive(false);
        CamFive.SetActive(true);
    }

    /// <summary>
    /// Returns at once, and each call starts its own independent sequence.
    /// </summary>
    public void BusComing()
    {
        StartCoroutine(WaitNew());
    }


    IEnumerator WaitNew()
    {
        yield return new WaitForSeconds(5);
        

        GM.ImageFade();

        // The final camera change lands 5 + 1 = 6 seconds after BusComing.
        yield return new WaitForSeconds(1);
        if (GameManager.tutorialSeen == false)
        {
            GM.Tutorial();
            GM.cameraAction.SetActive(true);
            GM.MainCamera.SetActive(false);
            // Set after the tutorial starts, so later sequences take the else branch instead.
            GameManager.tutorialSeen = true;
        }
        else
        {
            GM.MainCamera.SetActive(true);
            GM.cameraAction.SetActive(false);
        }
    }
}
