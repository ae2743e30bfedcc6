/// <summary>
/// SettingsData.ScreenResolution, the preset that ResolutionHelper.SetResolutionQuality switches on.
/// </summary>
public enum SettingsResolutionID
{
    LOW = 0,
    MIDDLE = 1,
    HIGH = 2,
    HIGHEST = 3,
}
