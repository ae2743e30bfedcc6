// Stands in for NGUI's UIWidget: a rectangle with size, depth, pivot, colour and alpha.
using UnityEngine;

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }
    public enum AspectRatioSource { Free, BasedOnWidth, BasedOnHeight }

    public delegate void OnDimensionsChanged();
    public OnDimensionsChanged onChange;

    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected Pivot mPivot = Pivot.Center;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    [SerializeField] protected int mDepth;
    [SerializeField] protected Material mMat;
    [SerializeField] protected Shader mShader;

    public bool autoResizeBoxCollider;
    /// <summary>When set, a widget faded to alpha 0 counts as not visible.</summary>
    public bool mCheckAlpha;
    public bool hideIfOffScreen;
    public AspectRatioSource keepAspectRatio = AspectRatioSource.Free;
    public float aspectRatio = 1f;
    public UIPanel panel;

    public Color color { get { return mColor; } set { if (mColor != value) { mColor = value; MarkAsChanged(); } } }

    public override float alpha { get { return mColor.a; } set { if (mColor.a != value) { mColor.a = value; MarkAsChanged(); } } }

    public float finalAlpha { get { return CalculateFinalAlpha(Time.frameCount); } }

    public bool isVisible { get { return enabled && gameObject.activeInHierarchy && (!mCheckAlpha || finalAlpha > 0.001f); } }

    /// <summary>
    /// Both pivot setters only store the value in this stub, whereas NGUI's pivot setter also moves
    /// the transform so the widget's corners stay where they were; rawPivot skips that step in NGUI
    /// too.
    /// </summary>
    public Pivot pivot { get { return mPivot; } set { mPivot = value; } }

    public Pivot rawPivot { get { return mPivot; } set { mPivot = value; } }

    /// <summary>
    /// Setting depth only stores the value in this stub, whereas NGUI also re-sorts the widget
    /// among its panel's widgets.
    /// </summary>
    public int depth { get { return mDepth; } set { mDepth = value; } }

    /// <summary>
    /// Gives the widget's own depth alone in this stub, whereas NGUI adds its panel's depth times
    /// 1000.
    /// </summary>
    public int raycastDepth { get { return mDepth; } }

    public virtual int minWidth { get { return 2; } }
    public virtual int minHeight { get { return 2; } }

    public int width
    {
        get { return mWidth; }
        set { SetDimensions(value, keepAspectRatio == AspectRatioSource.BasedOnWidth ? Mathf.RoundToInt(value / aspectRatio) : mHeight); }
    }

    public int height
    {
        get { return mHeight; }
        set { SetDimensions(keepAspectRatio == AspectRatioSource.BasedOnHeight ? Mathf.RoundToInt(value * aspectRatio) : mWidth, value); }
    }

    public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }

    public Vector2 pivotOffset { get { return NGUIMath.GetPivotOffset(mPivot); } }

    public virtual Material material { get { return mMat; } set { mMat = value; } }
    public virtual Texture mainTexture { get { return mMat != null ? mMat.mainTexture : null; } set { } }
    public virtual Shader shader { get { return mShader; } set { mShader = value; } }
    public virtual Vector4 border { get { return Vector4.zero; } set { } }

    public virtual Vector4 drawingDimensions
    {
        get
        {
            Vector2 o = pivotOffset;
            float x0 = -o.x * mWidth, y0 = -o.y * mHeight;
            return new Vector4(x0, y0, x0 + mWidth, y0 + mHeight);
        }
    }

    public override Vector3[] localCorners
    {
        get
        {
            Vector2 o = pivotOffset;
            float x0 = -o.x * mWidth, y0 = -o.y * mHeight, x1 = x0 + mWidth, y1 = y0 + mHeight;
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

    public void SetDimensions(int w, int h)
    {
        w = Mathf.Max(w, minWidth);
        h = Mathf.Max(h, minHeight);
        if (mWidth == w && mHeight == h) return;
        mWidth = w;
        mHeight = h;
        if (autoResizeBoxCollider) ResizeCollider();
        MarkAsChanged();
        if (onChange != null) onChange();
    }

    public void ResizeCollider() { NGUITools.UpdateWidgetCollider(gameObject); }

    /// <summary>
    /// Does nothing in this stub, unlike NGUI, where it flags the widget so its geometry is
    /// rebuilt.
    /// </summary>
    public override void MarkAsChanged() { }

    public void SetDirty() { MarkAsChanged(); }

    /// <summary>Brings the widget's drawn state up to date at once instead of waiting for the next frame.</summary>
    public virtual void InitUpdate() { UpdateAnchors(); MarkAsChanged(); }

    /// <summary>
    /// Only x and y are rounded in this stub, whereas NGUI also rounds z and sets the local scale
    /// to plus or minus one.
    /// </summary>
    public virtual void MakePixelPerfect()
    {
        Vector3 pos = transform.localPosition;
        pos.x = Mathf.Round(pos.x);
        pos.y = Mathf.Round(pos.y);
        transform.localPosition = pos;
    }

    public Bounds CalculateBounds() { return CalculateBounds(null); }

    public Bounds CalculateBounds(Transform relativeParent)
    {
        var c = relativeParent == null ? localCorners : worldCorners;
        if (relativeParent != null) for (int i = 0; i < 4; ++i) c[i] = relativeParent.InverseTransformPoint(c[i]);
        var b = new Bounds(c[0], Vector3.zero);
        for (int i = 1; i < 4; ++i) b.Encapsulate(c[i]);
        return b;
    }

    protected override void OnAnchor()
    {
        // Sides follow the targets' rectangles, measured in this widget's parent space.
        Vector3 pos = transform.localPosition;
        Vector2 o = pivotOffset;
        float lt = pos.x - o.x * mWidth, bt = pos.y - o.y * mHeight, rt = lt + mWidth, tp = bt + mHeight;
        if (leftAnchor.target != null) lt = AnchorSide(leftAnchor, true);
        if (rightAnchor.target != null) rt = AnchorSide(rightAnchor, true);
        if (bottomAnchor.target != null) bt = AnchorSide(bottomAnchor, false);
        if (topAnchor.target != null) tp = AnchorSide(topAnchor, false);
        int w = Mathf.FloorToInt(rt - lt + 0.5f), h = Mathf.FloorToInt(tp - bt + 0.5f);
        if (w < minWidth) w = minWidth;
        if (h < minHeight) h = minHeight;
        pos.x = lt + o.x * w;
        pos.y = bt + o.y * h;
        transform.localPosition = pos;
        SetDimensions(w, h);
    }

    float AnchorSide(AnchorPoint a, bool horizontal)
    {
        Vector3[] corners = a.rect != null ? a.rect.worldCorners : null;
        float v;
        if (corners != null)
        {
            Vector3 lo = corners[0], hi = corners[2];
            Vector3 p = Vector3.Lerp(lo, hi, a.relative);
            p = transform.parent != null ? transform.parent.InverseTransformPoint(p) : p;
            v = horizontal ? p.x : p.y;
        }
        else
        {
            Vector3 p = transform.parent != null ? transform.parent.InverseTransformPoint(a.target.position) : a.target.position;
            v = horizontal ? p.x : p.y;
        }
        return v + a.absolute;
    }
}
