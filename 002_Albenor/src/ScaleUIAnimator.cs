/*
 * Two-phase scale animation on the whole UI. The UI is set to the origin scale and tweened to the
 * target scale over the first duration. iTween's completion then reaches HandleScaleToBigComplete
 * through the event handler, which tweens back to scale one over the second duration. The final
 * completion removes the handler and raises the completion event.
 */
using UnityEngine;

public class ScaleUIAnimator : UIAnimatorBase
{
    protected float mFromDuration;
    protected float mToDuration;
    protected float mOriginScale;
    protected float mTargetScale;
    
    public void Setup(float from, float to, float fromDuration, float toDuration)
    {
        mOriginScale = from;
        mTargetScale = to;
        mFromDuration = fromDuration;
        mToDuration = toDuration;
    }

    public override void Play(ASteinUIBase ui)
    {
        mTarget = ui;

        AddAnimHandler(ui.gameObject);
        ui.transform.localScale = new Vector3(mOriginScale, mOriginScale, mOriginScale);
        iTween.ScaleTo(ui.gameObject,
            iTween.Hash("target", ui.gameObject, "scale", new Vector3(mTargetScale, mTargetScale, mTargetScale),
            "time", mFromDuration, "oncompletetarget", ui.gameObject, "oncomplete", "OnScaleToBig"));
    }

    public override void HandleAnimComplete()
    {
        RemoveAnimHandler(mTarget.gameObject);
        InvokeOnAnimComplete();
    }

    public void HandleScaleToBigComplete()
    {
        iTween.ScaleTo(mTarget.gameObject, 
            iTween.Hash("target", mTarget.gameObject, "scale", Vector3.one,
            "time", mToDuration, "oncompletetarget", mTarget.gameObject, "oncomplete", "OnUIAnimComplete"));
    }
}
