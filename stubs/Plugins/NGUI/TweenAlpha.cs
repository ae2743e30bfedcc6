// Stands in for NGUI's TweenAlpha: tweens the alpha of a widget, panel or renderer material.
using UnityEngine;

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    UIRect mRect;
    Material mMat;
    bool mCached;

    void Cache()
    {
        mCached = true;
        mRect = GetComponent<UIRect>();
        // Only a UIRect or a Renderer's material is found here; NGUI's version also handles a
        // SpriteRenderer's colour.
        if (mRect == null) { var r = GetComponent<Renderer>(); if (r != null) mMat = r.material; }
    }

    public float value
    {
        get { if (!mCached) Cache(); if (mRect != null) return mRect.alpha; return mMat != null ? mMat.color.a : 1f; }
        set
        {
            if (!mCached) Cache();
            if (mRect != null) mRect.alpha = value;
            else if (mMat != null) { Color c = mMat.color; c.a = value; mMat.color = c; }
        }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.Lerp(from, to, factor); }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha, float delay = 0f)
    {
        TweenAlpha comp = Begin<TweenAlpha>(go, duration, delay);
        comp.from = comp.value;
        comp.to = alpha;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }

    public override void SetStartToCurrentValue() { from = value; }
    public override void SetEndToCurrentValue() { to = value; }
}
