/// <summary>
/// The animation that CustomUIAnimator plays on one configured child of a UI.
/// </summary>
public enum CustomUIAnimatorType
{
    BottomToCenter,
    RotateAndAlphaOne,
    AlphaToOne,
}
