using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Holds a GameManager reference but has no behaviour yet; the trigger callback is empty.
/// </summary>
public class CarCube : MonoBehaviour
{
    public GameManager GM;

    // Use this for initialization
    void Start()
    {
    
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnTriggerStay(Collider other)
    {
    }



}
