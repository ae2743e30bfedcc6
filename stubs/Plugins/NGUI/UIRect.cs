// Stands in for NGUI's UIRect: the base of widgets and panels, with alpha and the four anchors.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public enum AnchorUpdate { OnEnable, OnUpdate, OnStart }

    [System.Serializable]
    public class AnchorPoint
    {
        public Transform target;
        public float relative;
        public int absolute;
        public UIRect rect;

        public AnchorPoint() { }
        public AnchorPoint(float relative) { this.relative = relative; }

        public AnchorPoint Copy() { return new AnchorPoint { target = target, relative = relative, absolute = absolute }; }

        public void Set(float relative, float absolute) { this.relative = relative; this.absolute = Mathf.FloorToInt(absolute + 0.5f); }
        public void Set(Transform target, float relative, float absolute) { this.target = target; Set(relative, absolute); }
    }

    public AnchorPoint leftAnchor = new AnchorPoint();
    public AnchorPoint rightAnchor = new AnchorPoint(1f);
    public AnchorPoint bottomAnchor = new AnchorPoint();
    public AnchorPoint topAnchor = new AnchorPoint(1f);
    public AnchorUpdate updateAnchors = AnchorUpdate.OnUpdate;

    public abstract float alpha { get; set; }
    public abstract Vector3[] localCorners { get; }
    public abstract Vector3[] worldCorners { get; }

    public GameObject cachedGameObject { get { return gameObject; } }
    public Transform cachedTransform { get { return transform; } }
    public UIRect parent { get { return transform.parent != null ? NGUITools.FindInParents<UIRect>(transform.parent.gameObject) : null; } }

    public bool isAnchored { get { return leftAnchor.target != null || rightAnchor.target != null || topAnchor.target != null || bottomAnchor.target != null; } }
    public bool isFullyAnchored { get { return leftAnchor.target != null && rightAnchor.target != null && topAnchor.target != null && bottomAnchor.target != null; } }

    public virtual float CalculateFinalAlpha(int frameID)
    {
        var p = parent;
        // frameID is only handed up the parent chain and nothing is cached per frame, so each call
        // walks every parent, while NGUI's widgets reuse the value computed for that frame.
        return p != null ? p.CalculateFinalAlpha(frameID) * alpha : alpha;
    }

    public virtual void Invalidate(bool includeChildren) { }
    public virtual void MarkAsChanged() { }

    public void SetAnchor(Transform t) { SetAnchor(t != null ? t.gameObject : null, 0, 0, 0, 0); }
    public void SetAnchor(GameObject go) { SetAnchor(go, 0, 0, 0, 0); }

    public void SetAnchor(GameObject go, int left, int bottom, int right, int top)
    {
        Transform t = go != null ? go.transform : null;
        leftAnchor.Set(t, 0f, left);
        rightAnchor.Set(t, 1f, right);
        bottomAnchor.Set(t, 0f, bottom);
        topAnchor.Set(t, 1f, top);
        ResetAnchors();
        UpdateAnchors();
    }

    public void ResetAnchors()
    {
        leftAnchor.rect = leftAnchor.target != null ? leftAnchor.target.GetComponent<UIRect>() : null;
        rightAnchor.rect = rightAnchor.target != null ? rightAnchor.target.GetComponent<UIRect>() : null;
        bottomAnchor.rect = bottomAnchor.target != null ? bottomAnchor.target.GetComponent<UIRect>() : null;
        topAnchor.rect = topAnchor.target != null ? topAnchor.target.GetComponent<UIRect>() : null;
    }

    public void ResetAndUpdateAnchors() { ResetAnchors(); UpdateAnchors(); }

    public void UpdateAnchors() { if (isAnchored) OnAnchor(); }

    /// <summary>
    /// An empty body, so UpdateAnchors moves nothing unless a subclass overrides it; in NGUI this
    /// method is abstract and each rect places itself from its anchors.
    /// </summary>
    protected virtual void OnAnchor() { }

    /// <summary>A copied object shares its original's anchor points; each rect takes its own.</summary>
    protected virtual void Awake()
    {
        leftAnchor = leftAnchor.Copy();
        rightAnchor = rightAnchor.Copy();
        bottomAnchor = bottomAnchor.Copy();
        topAnchor = topAnchor.Copy();
    }

    protected virtual void OnEnable() { if (updateAnchors == AnchorUpdate.OnEnable) ResetAndUpdateAnchors(); }

    protected virtual void Start() { ResetAndUpdateAnchors(); }

    protected virtual void Update() { if (updateAnchors == AnchorUpdate.OnUpdate) UpdateAnchors(); }
}
