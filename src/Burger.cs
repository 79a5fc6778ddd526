using UnityEngine;

public class Burger : MonoBehaviour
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
    void OnTriggerEnter (Collider other)
    {
        if(other.gameObject.CompareTag("Player"))
        {
            // Pizza sets dishCount to 1 and Plate2 to 2; anything short of 2 clears both held
            // plates and flags damage.
            if(GameManager.dishCount == 2)
                GM.win = true;
            else
            {
            GM.Character[gameplay.count].GetComponent<Person>().childPlate2.SetActive(false);
            GM.Character[gameplay.count].GetComponent<Person>().ChildPlate.SetActive(false);
            GM.damage = true;
            }
            
        }
    }
}
