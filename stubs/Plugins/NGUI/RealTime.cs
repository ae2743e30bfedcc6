// Stands in for NGUI's RealTime: the time since start, unaffected by Time.timeScale.
using UnityEngine;

public static class RealTime
{
    public static float time { get { return Time.realtimeSinceStartup; } }
}
