/// <summary>
/// Tab of the settings panel, stored in SettingsData.MenuID; 0, the default, is the common tab.
/// </summary>
public enum SettingsMenuID
{
    COMMON = 0,
    GRAPHICS = 1,
    HOSTING = 2,
    CHAT = 3,
    FORBID = 4,
}
