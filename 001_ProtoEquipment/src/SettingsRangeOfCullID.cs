/// <summary>
/// SettingsData.RangeOfCull: RadiusOfCull gives 15, 20 and 30.
/// </summary>
public enum SettingsRangeOfCullID
{
    NEAR = 0,
    MEDIUM = 1,
    FAR = 2,
}
