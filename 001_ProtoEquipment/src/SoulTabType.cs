/// <summary>
/// Tab of the soul main screen that a caller opens it on. SoulMainUI.OnStart reads the value as an
/// EnumSoulMain, so each tab names the EnumSoulMain value it selects.
/// </summary>
public enum SoulTabType
{
    SixSoul = EnumSoulMain.Soul,
    RefinTab = EnumSoulMain.Soul,
    VainType = EnumSoulMain.Verve,
    ElixirType = EnumSoulMain.Internal,
    StarMethodTab = EnumSoulMain.Light,
    ImmortalType = EnumSoulMain.Group,
}
