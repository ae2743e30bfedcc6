/// <summary>
/// SettingsData.AngleOfView: 0 is the 3D camera that trails the role, 1 the fixed 2.5D view.
/// </summary>
public enum SettingsAngleOfViewID
{
    ROLE_TRAIL = 0,
    FIXED_VIEW = 1,
}
