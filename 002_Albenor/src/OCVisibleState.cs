/// <summary>
/// Whether an occlusion area's renderers are shown.
/// </summary>
public enum OCVisibleState
{
    Invisible,
    Visible,
}
