using UnityEngine;

/// <summary>
/// The "PerformanceSetting" resource that SettingsData loads: performance tiers indexed by device
/// tier (PerformanceLevelUtil.PerformanceLevel), by the player's graphics quality and by real-time
/// level.
/// </summary>
public class PerformanceSetting : ScriptableObject
{
    public PerformanceInfo[] AndroidPhonePerformance;
    public PerformanceInfo[] GrahpicsPerformance;
    public PerformanceInfo[] GameRealTimePerformance;
}
