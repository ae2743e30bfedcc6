/// <summary>
/// The UI system the widgets are built with (SteinUICommon.UI_TYPE).
/// </summary>
public enum SteinUIType
{
    NGUI,
    UGUI,
}
