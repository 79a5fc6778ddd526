/*
 * Empty behaviour; MainScene adds it to the GameManager object.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour
{
}
