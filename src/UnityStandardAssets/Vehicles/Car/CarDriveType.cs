/*
 * Three internal drive layouts, valued 0 to 2 in declared order.
 */
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    internal enum CarDriveType
    {
        FrontWheelDrive,
        RearWheelDrive,
        FourWheelDrive
    }
}
