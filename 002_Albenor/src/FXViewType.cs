/// <summary>
/// Kind of effect view object.
/// </summary>
public enum FXViewType
{
    Common,
    Simple,
    Sustain,
    NoTargetBullet,
}
