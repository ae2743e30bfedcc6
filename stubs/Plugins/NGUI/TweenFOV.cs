// Stands in for NGUI's TweenFOV: tweens a camera's field of view.
using UnityEngine;

public class TweenFOV : UITweener
{
    public float from = 45f;
    public float to = 45f;

    Camera mCam;

    public Camera cachedCamera { get { if (mCam == null) mCam = GetComponent<Camera>(); return mCam; } }

    /// <summary>
    /// With no Camera this reads 0 and drops writes; NGUI's version uses the camera directly.
    /// </summary>
    public float value { get { return cachedCamera != null ? cachedCamera.fieldOfView : 0f; } set { if (cachedCamera != null) cachedCamera.fieldOfView = value; } }

    protected override void OnUpdate(float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }

    public static TweenFOV Begin(GameObject go, float duration, float to)
    {
        TweenFOV comp = Begin<TweenFOV>(go, duration);
        comp.from = comp.value;
        comp.to = to;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }

    public override void SetStartToCurrentValue() { from = value; }
    public override void SetEndToCurrentValue() { to = value; }
}
