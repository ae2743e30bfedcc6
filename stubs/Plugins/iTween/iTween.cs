// Stands in for the iTween animation plugin: each call adds a tween to the object that moves, scales, rotates, fades, shakes or counts a value over the player loop.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic, easeInQuart, easeOutQuart, easeInOutQuart,
        easeInQuint, easeOutQuint, easeInOutQuint, easeInSine, easeOutSine, easeInOutSine, easeInExpo, easeOutExpo, easeInOutExpo,
        easeInCirc, easeOutCirc, easeInOutCirc, linear, spring, easeInBounce, easeOutBounce, easeInOutBounce, easeInBack, easeOutBack,
        easeInOutBack, easeInElastic, easeOutElastic, easeInOutElastic, punch, easeLinear, easeCustomOutSin
    }

    public enum LoopType { none, loop, pingPong }

    enum Kind { Move, Scale, Rotate, Fade, Shake, Value, Look }

    const float DefaultTime = 1f;

    public string type;
    public string _name;
    public float time;
    public float delay;
    public EaseType easeType = EaseType.easeOutExpo;
    public LoopType loopType = LoopType.none;
    public bool isRunning;
    /// <summary>A partner object that takes the same motion as this tween's object, so the two animate together.</summary>
    public GameObject anotherTarget;

    Kind mKind;
    Hashtable mArgs;
    bool mLocal;
    float mElapsed;
    bool mReverse;
    Vector3 mFromV, mToV;
    float mFromF, mToF;
    Material[] mMaterials;
    UIRect[] mRects;
    GameObject mPartner;
    Vector3 mPartnerOffset;

    public static Hashtable Hash(params object[] args)
    {
        var h = new Hashtable(args.Length / 2);
        if (args.Length % 2 != 0) { Debug.LogError("iTween: Hash requires an even number of arguments!"); return null; }
        for (int i = 0; i < args.Length - 1; i += 2) h.Add(args[i], args[i + 1]);
        return h;
    }

    public static void MoveTo(GameObject target, Vector3 position, float time) { MoveTo(target, Hash("position", position, "time", time)); }
    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move, false); }
    public static void MoveFrom(GameObject target, Vector3 position, float time) { MoveFrom(target, Hash("position", position, "time", time)); }
    public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Move, true); }
    public static void ScaleTo(GameObject target, Vector3 scale, float time) { ScaleTo(target, Hash("scale", scale, "time", time)); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale, false); }
    public static void ScaleFrom(GameObject target, Vector3 scale, float time) { ScaleFrom(target, Hash("scale", scale, "time", time)); }
    public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale, true); }
    public static void RotateTo(GameObject target, Vector3 rotation, float time) { RotateTo(target, Hash("rotation", rotation, "time", time)); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate, false); }
    public static void FadeTo(GameObject target, float alpha, float time) { FadeTo(target, Hash("alpha", alpha, "time", time)); }
    public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Fade, false); }
    public static void ShakePosition(GameObject target, Vector3 amount, float time) { ShakePosition(target, Hash("amount", amount, "time", time)); }
    public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, args, Kind.Shake, false); }
    public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Value, false); }
    public static void LookTo(GameObject target, Vector3 looktarget, float time) { LookTo(target, Hash("looktarget", looktarget, "time", time)); }
    public static void LookTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Look, false); }

    /// <summary>Stops every tween in the scene.</summary>
    public static void Stop() { foreach (var t in FindObjectsOfType<iTween>()) t.Dispose(); }

    public static void Stop(string type)
    {
        foreach (var t in FindObjectsOfType<iTween>())
            if (string.Equals(t.type, type, StringComparison.OrdinalIgnoreCase)) t.Dispose();
    }

    public static void Stop(GameObject target)
    {
        if (target == null) return;
        foreach (var t in target.GetComponents<iTween>()) t.Dispose();
    }

    public static void Stop(GameObject target, bool includechildren)
    {
        Stop(target);
        if (!includechildren || target == null) return;
        foreach (Transform child in target.transform) Stop(child.gameObject, true);
    }

    public static void StopByName(string name)
    {
        foreach (var t in FindObjectsOfType<iTween>()) if (t._name == name) t.Dispose();
    }

    public static int Count(GameObject target) { return target != null ? target.GetComponents<iTween>().Length : 0; }

    static Hashtable Clean(Hashtable args)
    {
        var h = new Hashtable(args.Count);
        foreach (DictionaryEntry e in args) h[e.Key.ToString().ToLowerInvariant()] = e.Value;
        return h;
    }

    static void Launch(GameObject target, Hashtable args, Kind kind, bool from)
    {
        if (target == null || args == null) return;
        args = Clean(args);
        var t = target.AddComponent<iTween>();
        t.mKind = kind;
        t.type = kind.ToString().ToLowerInvariant();
        t.mArgs = args;
        t._name = args.Contains("name") ? (string)args["name"] : null;
        t.time = args.Contains("time") ? Convert.ToSingle(args["time"]) : DefaultTime;
        t.delay = args.Contains("delay") ? Convert.ToSingle(args["delay"]) : 0f;
        t.mLocal = args.Contains("islocal") && (bool)args["islocal"];
        if (args.Contains("easetype"))
        {
            object e = args["easetype"];
            t.easeType = e is EaseType ? (EaseType)e : (EaseType)Enum.Parse(typeof(EaseType), e.ToString(), true);
        }
        if (args.Contains("looptype"))
        {
            object l = args["looptype"];
            t.loopType = l is LoopType ? (LoopType)l : (LoopType)Enum.Parse(typeof(LoopType), l.ToString(), true);
        }
        if (kind == Kind.Shake || kind == Kind.Look) t.easeType = EaseType.linear;
        t.Prepare(from);
    }

    Vector3 ReadVector(string key, Vector3 current)
    {
        Vector3 v = current;
        if (mArgs.Contains(key))
        {
            object o = mArgs[key];
            if (o is Transform) v = mLocal ? ((Transform)o).localPosition : ((Transform)o).position;
            else v = (Vector3)o;
        }
        if (mArgs.Contains("x")) v.x = Convert.ToSingle(mArgs["x"]);
        if (mArgs.Contains("y")) v.y = Convert.ToSingle(mArgs["y"]);
        if (mArgs.Contains("z")) v.z = Convert.ToSingle(mArgs["z"]);
        return v;
    }

    void Prepare(bool from)
    {
        Transform tr = transform;
        switch (mKind)
        {
            case Kind.Move:
                mFromV = mLocal ? tr.localPosition : tr.position;
                mToV = ReadVector("position", mFromV);
                break;
            case Kind.Scale:
                mFromV = tr.localScale;
                mToV = ReadVector("scale", mFromV);
                break;
            case Kind.Rotate:
                mFromV = mLocal ? tr.localEulerAngles : tr.eulerAngles;
                mToV = ReadVector("rotation", mFromV);
                for (int i = 0; i < 3; ++i) mToV[i] = mFromV[i] + Mathf.DeltaAngle(mFromV[i], mToV[i]);
                break;
            case Kind.Shake:
                mFromV = mLocal ? tr.localPosition : tr.position;
                mToV = ReadVector("amount", Vector3.zero);
                break;
            case Kind.Look:
                mFromV = tr.eulerAngles;
                object lt = mArgs["looktarget"];
                Vector3 point = lt is Transform ? ((Transform)lt).position : (Vector3)lt;
                Vector3 euler = Quaternion.LookRotation(point - tr.position, Vector3.up).eulerAngles;
                mToV = euler;
                for (int i = 0; i < 3; ++i) mToV[i] = mFromV[i] + Mathf.DeltaAngle(mFromV[i], mToV[i]);
                break;
            case Kind.Fade:
                // UIRect alphas are faded first, falling back to renderer materials only when
                // there are none; the iTween plugin itself has no UIRect path and fades materials.
                mRects = GetComponentsInChildren<UIRect>(true);
                if (mRects.Length == 0)
                {
                    var rs = GetComponentsInChildren<Renderer>(true);
                    mMaterials = new Material[rs.Length];
                    for (int i = 0; i < rs.Length; ++i) mMaterials[i] = rs[i].material;
                }
                mFromF = mRects.Length > 0 ? mRects[0].alpha : (mMaterials.Length > 0 && mMaterials[0] != null ? mMaterials[0].color.a : 1f);
                mToF = mArgs.Contains("alpha") ? Convert.ToSingle(mArgs["alpha"]) : (mArgs.Contains("amount") ? Convert.ToSingle(mArgs["amount"]) : 0f);
                break;
            case Kind.Value:
                object f = mArgs["from"], to = mArgs["to"];
                if (f is Vector3) { mFromV = (Vector3)f; mToV = (Vector3)to; }
                else if (f is Vector2) { mFromV = (Vector2)f; mToV = (Vector2)to; }
                else { mFromF = Convert.ToSingle(f); mToF = Convert.ToSingle(to); }
                break;
        }
        if (from)
        {
            Vector3 sv = mFromV; mFromV = mToV; mToV = sv;
            Apply(0f);
        }
        isRunning = true;
    }

    void Update()
    {
        if (!isRunning) return;
        float dt = mArgs.Contains("ignoretimescale") && (bool)mArgs["ignoretimescale"] ? Time.unscaledDeltaTime : Time.deltaTime;
        if (delay > 0f) { delay -= dt; if (delay > 0f) return; dt = -delay; delay = 0f; Callback("onstart"); }
        mElapsed += dt;
        float pct = time > 0f ? Mathf.Clamp01(mElapsed / time) : 1f;
        Apply(mReverse ? 1f - pct : pct);
        Callback("onupdate");
        if (pct < 1f) return;
        if (loopType == LoopType.loop) { mElapsed = 0f; return; }
        if (loopType == LoopType.pingPong) { mElapsed = 0f; mReverse = !mReverse; return; }
        if (mKind == Kind.Shake) Apply(-1f);
        isRunning = false;
        Callback("oncomplete");
        Dispose();
    }

    void Apply(float pct)
    {
        ApplyTo(transform, pct, mRects, mMaterials, Vector3.zero);
        if (anotherTarget == null || anotherTarget == gameObject) return;
        Transform other = anotherTarget.transform;
        if (mPartner != anotherTarget)
        {
            // The partner keeps its own place: it takes the same change from where it stood.
            mPartner = anotherTarget;
            Vector3 start = mKind == Kind.Scale ? other.localScale : (mKind == Kind.Rotate || mKind == Kind.Look) ? (mLocal ? other.localEulerAngles : other.eulerAngles) : (mLocal ? other.localPosition : other.position);
            mPartnerOffset = start - mFromV;
        }
        ApplyTo(other, pct, mKind == Kind.Fade ? anotherTarget.GetComponentsInChildren<UIRect>(true) : null, null, mPartnerOffset);
    }

    void ApplyTo(Transform tr, float pct, UIRect[] rects, Material[] materials, Vector3 offset)
    {
        float e = pct < 0f ? 0f : Ease(easeType, pct);
        switch (mKind)
        {
            case Kind.Move:
                Vector3 p = Vector3.LerpUnclamped(mFromV, mToV, e) + offset;
                if (mLocal) tr.localPosition = p; else tr.position = p;
                break;
            case Kind.Scale:
                tr.localScale = Vector3.LerpUnclamped(mFromV, mToV, e) + offset;
                break;
            case Kind.Rotate:
            case Kind.Look:
                Vector3 r = Vector3.LerpUnclamped(mFromV, mToV, e) + offset;
                if (mLocal) tr.localEulerAngles = r; else tr.eulerAngles = r;
                break;
            case Kind.Shake:
                Vector3 shake = pct < 0f ? Vector3.zero : new Vector3(UnityEngine.Random.Range(-mToV.x, mToV.x), UnityEngine.Random.Range(-mToV.y, mToV.y), UnityEngine.Random.Range(-mToV.z, mToV.z)) * (1f - pct);
                if (mLocal) tr.localPosition = mFromV + offset + shake; else tr.position = mFromV + offset + shake;
                break;
            case Kind.Fade:
                float a = Mathf.LerpUnclamped(mFromF, mToF, e);
                if (rects != null && rects.Length > 0) { foreach (var rc in rects) rc.alpha = a; }
                else if (materials != null) foreach (var m in materials) if (m != null) { Color c = m.color; c.a = a; m.color = c; }
                break;
        }
    }

    object CurrentValue(float pct)
    {
        float e = Ease(easeType, pct);
        object f = mArgs["from"];
        if (f is Vector3) return Vector3.LerpUnclamped(mFromV, mToV, e);
        if (f is Vector2) return (Vector2)Vector3.LerpUnclamped(mFromV, mToV, e);
        return Mathf.LerpUnclamped(mFromF, mToF, e);
    }

    void Callback(string key)
    {
        if (!mArgs.Contains(key)) return;
        object cb = mArgs[key];
        object param = mArgs[key + "params"];
        if (key == "onupdate" && mKind == Kind.Value) param = CurrentValue(time > 0f ? Mathf.Clamp01(mElapsed / time) : 1f);
        if (cb is Action<object>) { ((Action<object>)cb)(param); return; }
        if (cb is Action) { ((Action)cb)(); return; }
        string method = cb as string;
        if (string.IsNullOrEmpty(method)) return;
        GameObject target = mArgs[key + "target"] as GameObject ?? gameObject;
        if (param != null) target.SendMessage(method, param, SendMessageOptions.DontRequireReceiver);
        else target.SendMessage(method, SendMessageOptions.DontRequireReceiver);
    }

    void Dispose()
    {
        isRunning = false;
        Destroy(this);
    }

    static float Ease(EaseType type, float t)
    {
        const float s = 1.70158f;
        switch (type)
        {
            case EaseType.linear: case EaseType.easeLinear: return t;
            case EaseType.easeInQuad: return t * t;
            case EaseType.easeOutQuad: return -t * (t - 2f);
            case EaseType.easeInOutQuad: return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
            case EaseType.easeInCubic: return t * t * t;
            case EaseType.easeOutCubic: { float u = t - 1f; return u * u * u + 1f; }
            case EaseType.easeInOutCubic: return t < 0.5f ? 4f * t * t * t : (t - 1f) * (2f * t - 2f) * (2f * t - 2f) + 1f;
            case EaseType.easeInQuart: return t * t * t * t;
            case EaseType.easeOutQuart: { float u = t - 1f; return 1f - u * u * u * u; }
            case EaseType.easeInOutQuart: { if (t < 0.5f) return 8f * t * t * t * t; float u = t - 1f; return 1f - 8f * u * u * u * u; }
            case EaseType.easeInQuint: return t * t * t * t * t;
            case EaseType.easeOutQuint: { float u = t - 1f; return 1f + u * u * u * u * u; }
            case EaseType.easeInOutQuint: { if (t < 0.5f) return 16f * t * t * t * t * t; float u = t - 1f; return 1f + 16f * u * u * u * u * u; }
            case EaseType.easeInSine: return 1f - Mathf.Cos(t * Mathf.PI * 0.5f);
            case EaseType.easeOutSine: case EaseType.easeCustomOutSin: return Mathf.Sin(t * Mathf.PI * 0.5f);
            case EaseType.easeInOutSine: return -0.5f * (Mathf.Cos(Mathf.PI * t) - 1f);
            case EaseType.easeInExpo: return t == 0f ? 0f : Mathf.Pow(2f, 10f * (t - 1f));
            case EaseType.easeOutExpo: return t == 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
            case EaseType.easeInOutExpo: if (t == 0f || t == 1f) return t; return t < 0.5f ? 0.5f * Mathf.Pow(2f, 20f * t - 10f) : 1f - 0.5f * Mathf.Pow(2f, -20f * t + 10f);
            case EaseType.easeInCirc: return 1f - Mathf.Sqrt(1f - t * t);
            case EaseType.easeOutCirc: { float u = t - 1f; return Mathf.Sqrt(1f - u * u); }
            case EaseType.easeInOutCirc: return t < 0.5f ? 0.5f * (1f - Mathf.Sqrt(1f - 4f * t * t)) : 0.5f * (Mathf.Sqrt(1f - (2f * t - 2f) * (2f * t - 2f)) + 1f);
            case EaseType.easeInBack: return t * t * ((s + 1f) * t - s);
            case EaseType.easeOutBack: { float u = t - 1f; return u * u * ((s + 1f) * u + s) + 1f; }
            case EaseType.easeInOutBack: { float s2 = s * 1.525f; if (t < 0.5f) return 2f * t * t * ((s2 + 1f) * 2f * t - s2); float u = 2f * t - 2f; return 0.5f * (u * u * ((s2 + 1f) * u + s2) + 2f); }
            case EaseType.easeInBounce: return 1f - Bounce(1f - t);
            case EaseType.easeOutBounce: return Bounce(t);
            case EaseType.easeInOutBounce: return t < 0.5f ? 0.5f * (1f - Bounce(1f - 2f * t)) : 0.5f * Bounce(2f * t - 1f) + 0.5f;
            case EaseType.easeInElastic: if (t == 0f || t == 1f) return t; return -Mathf.Pow(2f, 10f * t - 10f) * Mathf.Sin((t * 10f - 10.75f) * (2f * Mathf.PI / 3f));
            case EaseType.easeOutElastic: if (t == 0f || t == 1f) return t; return Mathf.Pow(2f, -10f * t) * Mathf.Sin((t * 10f - 0.75f) * (2f * Mathf.PI / 3f)) + 1f;
            case EaseType.easeInOutElastic: if (t == 0f || t == 1f) return t; return t < 0.5f ? -0.5f * Mathf.Pow(2f, 20f * t - 10f) * Mathf.Sin((20f * t - 11.125f) * (2f * Mathf.PI / 4.5f)) : 0.5f * Mathf.Pow(2f, -20f * t + 10f) * Mathf.Sin((20f * t - 11.125f) * (2f * Mathf.PI / 4.5f)) + 1f;
            case EaseType.spring: return Mathf.Sin(t * Mathf.PI * (0.2f + 2.5f * t * t * t)) * Mathf.Pow(1f - t, 2.2f) + t;
            case EaseType.punch: return t == 0f || t == 1f ? 0f : Mathf.Sin(t * Mathf.PI * 6f) * (1f - t);
        }
        return t;
    }

    static float Bounce(float t)
    {
        if (t < 1f / 2.75f) return 7.5625f * t * t;
        if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
        if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
        t -= 2.625f / 2.75f;
        return 7.5625f * t * t + 0.984375f;
    }
}
