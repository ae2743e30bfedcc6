/*
 * Maps an animator type to a ready animator; any type not listed falls back to the no-op animator.
 */
using UnityEngine;

public class UIAnimatorFactory
{
    public static UIAnimatorBase CreateAnimator(UIAnimatorType type)
    {
        switch (type)
        {
            case UIAnimatorType.None:
                {
                    return new NoneUIAnimator();
                }
            case UIAnimatorType.ScaleToOne:
                {
                    var animator = new ScaleUIAnimator();
                    // Pops in: the scale goes from 0.7 to 1.1 in 0.1 seconds, then settles at 1 in
                    // 0.2 seconds.
                    animator.Setup(0.7f, 1.1f, 0.1f, 0.2f);
                    return animator;
                }
            case UIAnimatorType.ScaleToZero:
                {
                    var animator = new ScaleUIAnimator();
                    // Shrinks from 1 to 0 over 0.2 seconds in the first phase.
                    animator.Setup(1f, 0f, 0.2f, 0.2f);
                    return animator;
                }
            case UIAnimatorType.Move:
                {
                    // Returned without Setup, so Play moves nothing and completes at once.
                    var animator = new MoveUIAnimator();
                    return animator;
                }
            case UIAnimatorType.Custom:
                {
                    // Reads its effects from the UI's CustomUIAnimatorConfig when it is played.
                    var animator = new CustomUIAnimator();
                    return animator;
                }
            default:
                {
                    return new NoneUIAnimator();
                }
        }
    }
}
