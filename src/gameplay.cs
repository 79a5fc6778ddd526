using UnityEngine;

public class gameplay : MonoBehaviour
{
    // Index of the chosen character and bike in GM.Character, GM.playerCar and GM.BikeControls.
    public static int count = 0;
}
