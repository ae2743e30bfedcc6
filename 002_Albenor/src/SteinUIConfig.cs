/// <summary>
/// Whether UIs may be written in Lua as well as C# (SteinUICommon.UI_CONFIG).
/// </summary>
public enum SteinUIConfig
{
    NoLua,
    UseLua,
}
