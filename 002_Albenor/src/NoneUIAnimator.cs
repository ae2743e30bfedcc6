/*
 * Animator that plays nothing and reports completion immediately on Play.
 */
using UnityEngine;

public class NoneUIAnimator : UIAnimatorBase
{
    public event SteinSimpleDele testEvent;

    public override void Play(ASteinUIBase ui)
    {
        InvokeOnAnimComplete();
    }

    public override void HandleAnimComplete()
    {
    }
}
