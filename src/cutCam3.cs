/*
 * Each frame, this keeps facing Target while drifting left and forward at a quarter unit per
 * second on each axis.
 */
using UnityEngine;

public class cutCam3 : MonoBehaviour { //watch her
    public Transform Target;
    void Start () {

    }

    void Update () {
        transform.LookAt (Target.transform);
        transform.Translate (Vector3.left * Time.deltaTime / 4);
        transform.Translate (Vector3.forward * Time.deltaTime / 4);
    }
}
