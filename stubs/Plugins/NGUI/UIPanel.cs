// Stands in for NGUI's UIPanel: the container that orders and clips widgets (its clip region and offset are kept; nothing is drawn).
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : UIRect
{
    public enum RenderQueue { Automatic, StartAt, Explicit, STACK_TOP }

    public delegate void OnClippingMoved(UIPanel panel);

    public static List<UIPanel> list = new List<UIPanel>();

    public OnClippingMoved onClipMove;
    public RenderQueue renderQueue = RenderQueue.Automatic;
    public int startingRenderQueue = 3000;
    public int sortingOrder;
    public bool cullWhileDragging = true;
    public bool widgetsAreStatic;
    public bool forceDrawCallClear;
    /// <summary>Set to stop the panel refreshing its widgets each frame.</summary>
    public bool DontUpdate;

    [SerializeField] float mAlpha = 1f;
    [SerializeField] int mDepth;
    [SerializeField] UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;
    [SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
    [SerializeField] Vector2 mClipSoftness = new Vector2(4f, 4f);
    [SerializeField] Vector2 mClipOffset = Vector2.zero;

    public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }

    public int depth { get { return mDepth; } set { if (mDepth != value) { mDepth = value; list.Sort((a, b) => a.mDepth.CompareTo(b.mDepth)); } } }

    public UIDrawCall.Clipping clipping { get { return mClipping; } set { mClipping = value; } }

    public bool hasClipping { get { return mClipping == UIDrawCall.Clipping.SoftClip || mClipping == UIDrawCall.Clipping.TextureMask; } }

    /// <summary>
    /// Unlike NGUI, only this panel's own clipping counts here. NGUI also counts clipping panels
    /// above it.
    /// </summary>
    public bool hasCumulativeClipping { get { return hasClipping; } }

    public Vector2 clipOffset
    {
        get { return mClipOffset; }
        set { if (mClipOffset != value) { mClipOffset = value; if (onClipMove != null) onClipMove(this); } }
    }

    public Vector4 baseClipRegion { get { return mClipRange; } set { mClipRange = value; } }

    public Vector4 finalClipRegion
    {
        get
        {
            if (mClipping == UIDrawCall.Clipping.None)
            {
                Vector2 size = GetViewSize();
                return new Vector4(0f, 0f, size.x, size.y);
            }
            return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, mClipRange.z, mClipRange.w);
        }
    }

    public Vector2 clipSoftness { get { return mClipSoftness; } set { mClipSoftness = value; } }

    public float width { get { return GetViewSize().x; } }
    public float height { get { return GetViewSize().y; } }

    public override Vector3[] localCorners
    {
        get
        {
            Vector4 r = finalClipRegion;
            float x0 = r.x - 0.5f * r.z, y0 = r.y - 0.5f * r.w, x1 = x0 + r.z, y1 = y0 + r.w;
            return new[] { new Vector3(x0, y0), new Vector3(x0, y1), new Vector3(x1, y1), new Vector3(x1, y0) };
        }
    }

    public override Vector3[] worldCorners
    {
        get
        {
            var c = localCorners;
            for (int i = 0; i < 4; ++i) c[i] = transform.TransformPoint(c[i]);
            return c;
        }
    }

    public Vector2 GetViewSize()
    {
        if (mClipping != UIDrawCall.Clipping.None) return new Vector2(mClipRange.z, mClipRange.w);
        var root = NGUITools.FindInParents<UIRoot>(gameObject);
        int h = root != null ? root.activeHeight : Screen.height;
        float w = Screen.height > 0 ? h * (float)Screen.width / Screen.height : h;
        return new Vector2(w, h);
    }

    /// <summary>How far a rectangle (in panel space) must move to sit inside the clip region.</summary>
    public virtual Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
    {
        Vector4 cr = finalClipRegion;
        float offsetX = cr.z * 0.5f, offsetY = cr.w * 0.5f;
        Vector2 minRect = new Vector2(min.x, min.y), maxRect = new Vector2(max.x, max.y);
        Vector2 minArea = new Vector2(cr.x - offsetX, cr.y - offsetY), maxArea = new Vector2(cr.x + offsetX, cr.y + offsetY);
        if (hasClipping)
        {
            minArea.x += mClipSoftness.x; minArea.y += mClipSoftness.y;
            maxArea.x -= mClipSoftness.x; maxArea.y -= mClipSoftness.y;
        }
        return ConstrainRect(minRect, maxRect, minArea, maxArea);
    }

    static Vector2 ConstrainRect(Vector2 minRect, Vector2 maxRect, Vector2 minArea, Vector2 maxArea)
    {
        Vector2 offset = Vector2.zero;
        float contentX = maxRect.x - minRect.x, contentY = maxRect.y - minRect.y;
        float areaX = maxArea.x - minArea.x, areaY = maxArea.y - minArea.y;
        if (contentX > areaX) { float diff = contentX - areaX; minArea.x -= diff; maxArea.x += diff; }
        if (contentY > areaY) { float diff = contentY - areaY; minArea.y -= diff; maxArea.y += diff; }
        if (minRect.x < minArea.x) offset.x += minArea.x - minRect.x;
        if (maxRect.x > maxArea.x) offset.x -= maxRect.x - maxArea.x;
        if (minRect.y < minArea.y) offset.y += minArea.y - minRect.y;
        if (maxRect.y > maxArea.y) offset.y -= maxRect.y - maxArea.y;
        return offset;
    }

    public bool IsVisible(Vector3 worldPos)
    {
        if (!hasClipping) return true;
        Vector3 p = transform.InverseTransformPoint(worldPos);
        Vector4 r = finalClipRegion;
        return Mathf.Abs(p.x - r.x) <= r.z * 0.5f && Mathf.Abs(p.y - r.y) <= r.w * 0.5f;
    }

    public bool IsVisible(UIWidget w)
    {
        if (w == null || !w.enabled || !w.gameObject.activeInHierarchy) return false;
        foreach (var c in w.worldCorners) if (IsVisible(c)) return true;
        return false;
    }

    /// <summary>
    /// These are empty in this stub, so nothing is marked or rebuilt, whereas NGUI's versions mark
    /// or rebuild the panel's draw calls.
    /// </summary>
    public void SetDirty() { }
    public void Refresh() { }
    public void RebuildAllDrawCalls() { }
    public void InitUpdate() { UpdateAnchors(); }

    public void RefreshAll() { }

    public static int CompareFunc(UIPanel a, UIPanel b) { return a.mDepth.CompareTo(b.mDepth); }

    protected override void OnEnable() { if (!list.Contains(this)) list.Add(this); base.OnEnable(); }

    protected virtual void OnDisable() { list.Remove(this); }
}
