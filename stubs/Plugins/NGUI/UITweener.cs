// Stands in for NGUI's UITweener: interpolates a value over the frames (once, looping or ping-pong) and calls onFinished at the end.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }
    public enum Style { Once, Loop, PingPong }

    public static UITweener current;

    public Method method = Method.Linear;
    public Style style = Style.Once;
    public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
    public bool ignoreTimeScale = true;
    public float delay;
    public float duration = 1f;
    public bool steeperCurves;
    public int tweenGroup;
    public bool useFixedUpdate;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    public GameObject eventReceiver;
    public string callWhenFinished;

    bool mStarted;
    float mStartTime;
    float mDuration;
    float mAmountPerDelta = 1000f;
    float mFactor;
    List<EventDelegate> mTemp;

    public float amountPerDelta
    {
        get
        {
            if (duration == 0f) return 1000f;
            if (mDuration != duration)
            {
                mDuration = duration;
                mAmountPerDelta = Mathf.Abs(1f / duration) * Mathf.Sign(mAmountPerDelta);
            }
            return mAmountPerDelta;
        }
    }

    public float tweenFactor { get { return mFactor; } set { mFactor = Mathf.Clamp01(value); } }

    public AnimationOrTween.Direction direction { get { return amountPerDelta < 0f ? AnimationOrTween.Direction.Reverse : AnimationOrTween.Direction.Forward; } }

    protected virtual void Reset() { if (!mStarted) { SetStartToCurrentValue(); SetEndToCurrentValue(); } }

    protected virtual void Start() { DoUpdate(); }

    protected virtual void Update() { if (!useFixedUpdate) DoUpdate(); }

    protected virtual void FixedUpdate() { if (useFixedUpdate) DoUpdate(); }

    protected void DoUpdate()
    {
        float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        float time = ignoreTimeScale ? Time.unscaledTime : Time.time;
        if (!mStarted)
        {
            delta = 0f;
            mStarted = true;
            mStartTime = time + delay;
        }
        if (time < mStartTime) return;
        mFactor += duration == 0f ? 1f : amountPerDelta * delta;
        if (style == Style.Loop)
        {
            if (mFactor > 1f) mFactor -= Mathf.Floor(mFactor);
        }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f) { mFactor = 1f - (mFactor - Mathf.Floor(mFactor)); mAmountPerDelta = -mAmountPerDelta; }
            else if (mFactor < 0f) { mFactor = -mFactor; mFactor -= Mathf.Floor(mFactor); mAmountPerDelta = -mAmountPerDelta; }
        }
        if (style == Style.Once && (duration == 0f || mFactor > 1f || mFactor < 0f))
        {
            mFactor = Mathf.Clamp01(mFactor);
            Sample(mFactor, true);
            enabled = false;
            if (current != this)
            {
                UITweener before = current;
                current = this;
                if (onFinished != null)
                {
                    mTemp = onFinished;
                    onFinished = new List<EventDelegate>();
                    EventDelegate.Execute(mTemp);
                    for (int i = 0; i < mTemp.Count; ++i)
                    {
                        EventDelegate ed = mTemp[i];
                        if (ed != null && !ed.oneShot) EventDelegate.Add(onFinished, ed, ed.oneShot);
                    }
                    mTemp = null;
                }
                if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
                    eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
                current = before;
            }
        }
        else Sample(mFactor, false);
    }

    public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }
    public void SetOnFinished(EventDelegate del) { EventDelegate.Set(onFinished, del); }
    public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }
    public void AddOnFinished(EventDelegate del) { EventDelegate.Add(onFinished, del); }
    public void RemoveOnFinished(EventDelegate del)
    {
        if (onFinished != null) onFinished.Remove(del);
        if (mTemp != null) mTemp.Remove(del);
    }

    protected virtual void OnDisable() { mStarted = false; }

    public void Sample(float factor, bool isFinished)
    {
        float val = Mathf.Clamp01(factor);
        if (method == Method.EaseIn)
        {
            val = 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - val));
            if (steeperCurves) val *= val;
        }
        else if (method == Method.EaseOut)
        {
            val = Mathf.Sin(0.5f * Mathf.PI * val);
            if (steeperCurves) { val = 1f - val; val = 1f - val * val; }
        }
        else if (method == Method.EaseInOut)
        {
            // steeperCurves has no effect on EaseInOut in this stub, whereas NGUI sharpens the
            // S-curve further when it is set.
            const float pi2 = Mathf.PI * 2f;
            val = val - Mathf.Sin(val * pi2) / pi2;
        }
        else if (method == Method.BounceIn) val = BounceLogic(val);
        else if (method == Method.BounceOut) val = 1f - BounceLogic(1f - val);
        OnUpdate(animationCurve != null ? animationCurve.Evaluate(val) : val, isFinished);
    }

    static float BounceLogic(float val)
    {
        if (val < 0.363636f) val = 7.5685f * val * val;
        else if (val < 0.727272f) val = 7.5625f * (val -= 0.545454f) * val + 0.75f;
        else if (val < 0.909090f) val = 7.5625f * (val -= 0.818181f) * val + 0.9375f;
        else val = 7.5625f * (val -= 0.9545454f) * val + 0.984375f;
        return val;
    }

    public void Play() { Play(true); }
    public void PlayForward() { Play(true); }
    public void PlayReverse() { Play(false); }

    public virtual void Play(bool forward)
    {
        mAmountPerDelta = Mathf.Abs(amountPerDelta);
        if (!forward) mAmountPerDelta = -mAmountPerDelta;
        if (!enabled) { enabled = true; mStarted = false; }
        Update();
    }

    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = amountPerDelta < 0f ? 1f : 0f;
        Sample(mFactor, false);
    }

    public void Toggle()
    {
        if (mFactor > 0f) mAmountPerDelta = -amountPerDelta;
        else mAmountPerDelta = Mathf.Abs(amountPerDelta);
        enabled = true;
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    public static T Begin<T>(GameObject go, float duration, float delay = 0f) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp != null && comp.tweenGroup != 0)
        {
            comp = null;
            foreach (var t in go.GetComponents<T>()) if (t != null && t.tweenGroup == 0) { comp = t; break; }
        }
        if (comp == null) comp = go.AddComponent<T>();
        comp.mStarted = false;
        comp.mFactor = 0f;
        comp.duration = duration;
        comp.mDuration = 0f;
        comp.mAmountPerDelta = Mathf.Abs(comp.amountPerDelta);
        comp.style = Style.Once;
        comp.animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
        comp.eventReceiver = null;
        comp.callWhenFinished = null;
        comp.onFinished.Clear();
        comp.delay = delay;
        comp.enabled = true;
        return comp;
    }

    public virtual void SetStartToCurrentValue() { }
    public virtual void SetEndToCurrentValue() { }
}
