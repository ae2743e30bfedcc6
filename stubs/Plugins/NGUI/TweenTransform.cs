// Stands in for NGUI's TweenTransform: tweens a transform's position, rotation and scale from one transform's to another's.
using UnityEngine;

public class TweenTransform : UITweener
{
    public Transform from;
    public Transform to;
    public bool parentWhenFinished;

    Vector3 mPos, mScale;
    Quaternion mRot;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        if (to == null) return;
        if (from == null)
        {
            // Here a null from makes a new GameObject holding the current pose; NGUI's version
            // keeps that pose in fields without creating an object.
            from = new GameObject(name + " From").transform;
            from.position = transform.position;
            from.rotation = transform.rotation;
            from.localScale = transform.localScale;
            mPos = from.position; mRot = from.rotation; mScale = from.localScale;
        }
        else { mPos = from.position; mRot = from.rotation; mScale = from.localScale; }
        transform.position = mPos * (1f - factor) + to.position * factor;
        transform.localScale = mScale * (1f - factor) + to.localScale * factor;
        transform.rotation = Quaternion.Slerp(mRot, to.rotation, factor);
        if (parentWhenFinished && isFinished) transform.parent = to;
    }

    public static TweenTransform Begin(GameObject go, float duration, Transform to) { return Begin(go, duration, null, to); }

    public static TweenTransform Begin(GameObject go, float duration, Transform from, Transform to)
    {
        TweenTransform comp = Begin<TweenTransform>(go, duration);
        comp.from = from;
        comp.to = to;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }
}
