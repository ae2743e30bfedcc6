/// <summary>
/// SettingsData.RangeOfView, the index that SteinRoleCamera.ChangeRangeOfView reads.
/// </summary>
public enum SettingsRangeOfViewID
{
    NEAR = 0,
    MIDDLE = 1,
    FAR = 2,
}
