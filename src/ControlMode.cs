/*
 * Two control modes; simple is fixed at 1, so touch is 2.
 */
using UnityEngine;

public enum ControlMode
{
    simple = 1,
    touch,
}
