/// <summary>
/// SettingsData.ScreenQuality: an index into PerformanceSetting.GrahpicsPerformance and the
/// SteinQualityLevel of the same number.
/// </summary>
public enum SettingsQualityID
{
    LOW = 0,
    MIDDLE = 1,
    HIGH = 2,
    PERFECT = 3,
}
