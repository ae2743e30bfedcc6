using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The performance tiers asset that SettingsData loads from Resources ("PerformanceSetting"): one
/// PerformanceInfo per graphics quality, per phone tier (PerformanceLevelUtil) and per real-time level.
/// </summary>
public class PerformanceSetting : ScriptableObject
{
    public List<PerformanceInfo> GrahpicsPerformance = new List<PerformanceInfo>();
    public List<PerformanceInfo> AndroidPhonePerformance = new List<PerformanceInfo>();
    public List<PerformanceInfo> GameRealTimePerformance = new List<PerformanceInfo>();
}
