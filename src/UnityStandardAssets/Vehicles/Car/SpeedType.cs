/*
 * Two internal speed units: MPH is 0 and KPH is 1.
 */
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    internal enum SpeedType
    {
        MPH,
        KPH,
    }
}
