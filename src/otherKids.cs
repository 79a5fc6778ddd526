/*
 * Holds only the Animator that MainScene assigns to each level's kid.
 */
using UnityEngine;

public class otherKids : MonoBehaviour
{
    public Animator anim;
}
