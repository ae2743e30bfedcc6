using UnityEngine;

/// <summary>
/// Small math helpers for screen-space picking (VirtualJoystickUI compares a button's position with
/// the last touch point).
/// </summary>
public static class SteinUtils
{
    /// <summary>
    /// Squared distance between two points, for comparing against a squared radius without a root.
    /// </summary>
    public static float DistanceSquare(Vector3 a, Vector3 b)
    {
        return (a - b).sqrMagnitude;
    }
}
