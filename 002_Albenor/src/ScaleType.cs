/// <summary>
/// How NGUIBgSpriteFixer scales a background to the screen.
/// </summary>
public enum ScaleType
{
    BaseOnWidth,
    BaseOnMix,
}
