// Stand-ins for the asset-store scripts the scene uses: EasyJoystick, the mini-map
// (MapCanvasController, MapMarker), VehicleCamera, BikeCamera, SWS.splineMove, and the namespaces
// DG.Tweening and JoostenProductions, which src/TutorialCam.cs names and uses nothing of. Called
// members only.
using UnityEngine;

/// <summary>The on-screen stick; it holds the transforms it moves.</summary>
public class EasyJoystick : MonoBehaviour
{
    public Transform XAxisTransform;
    public Transform YAxisTransform;
}

/// <summary>The mini-map; it follows playerTransform.</summary>
public class MapCanvasController : MonoBehaviour
{
    public Transform playerTransform;
}

public class MapMarker : MonoBehaviour
{
    public bool isActive;
}

/// <summary>A follow camera: every frame it keeps distance behind its target and height above it, tilted down by Angle.</summary>
public class VehicleCamera : MonoBehaviour
{
    public Transform target;
    public float distance = 10f;
    public float height = 2f;
    public float Angle = 20f;

    void LateUpdate()
    {
        if (target == null)
            return;
        Quaternion heading = Quaternion.LookRotation(target.rotation * Vector3.forward);
        transform.position = target.position + heading * new Vector3(0, height, -distance);
        transform.rotation = heading * Quaternion.AngleAxis(Angle, Vector3.right);
    }
}

/// <summary>The bike's camera; the angle is shared by every BikeCamera.</summary>
public class BikeCamera : MonoBehaviour
{
    const int Angles = 3;
    public static int angle;

    public void ChangeAngle()
    {
        angle = (angle + 1) % Angles;
    }
}

namespace SWS
{
    /// <summary>A path follower; the scripts only switch it off.</summary>
    public class splineMove : MonoBehaviour
    {
    }
}

namespace DG.Tweening
{
    public static class Placeholder
    {
    }
}

namespace JoostenProductions
{
    public static class Placeholder
    {
    }
}
