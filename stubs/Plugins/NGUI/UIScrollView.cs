// Stands in for NGUI's UIScrollView: moves its content inside the panel's clip region by drag amount, relative moves and drags.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }
    public enum DragEffect { None, Momentum, MomentumAndSpring }
    public enum ShowCondition { Always, OnlyIfNeeded, WhenDragging }

    public delegate void OnDragNotification();

    public Movement movement = Movement.Horizontal;
    public DragEffect dragEffect = DragEffect.MomentumAndSpring;
    public bool restrictWithinPanel = true;
    /// <summary>
    /// disableDragIfFits, smoothDragStart, momentumAmount and showScrollBars are never read in this
    /// stub; NGUI uses them to refuse drags when the content fits, ease the first drag movement,
    /// scale momentum and hide scroll bars.
    /// </summary>
    public bool disableDragIfFits;
    public bool smoothDragStart = true;
    public float scrollWheelFactor = 0.25f;
    public float momentumAmount = 35f;
    public UIProgressBar horizontalScrollBar;
    public UIProgressBar verticalScrollBar;
    public ShowCondition showScrollBars = ShowCondition.OnlyIfNeeded;
    public Vector2 customMovement = new Vector2(1f, 0f);
    public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;

    public OnDragNotification onDragStarted;
    public OnDragNotification onDragFinished;
    public OnDragNotification onMomentumMove;
    public OnDragNotification onStoppedMoving;
    /// <summary>Called when a drag ends with the content at its far end, so more can be loaded.</summary>
    public OnDragNotification scrollEndUpdate;

    public Vector3 currentMomentum = Vector3.zero;

    UIPanel mPanel;
    bool mPressed;
    bool mDragStarted;
    bool mDragEnabled = true;
    Bounds mBounds;
    bool mCalculatedBounds;

    public UIPanel panel { get { if (mPanel == null) mPanel = GetComponent<UIPanel>(); return mPanel; } }

    public bool isDragging { get { return mPressed && mDragStarted; } }

    public virtual Bounds bounds
    {
        get
        {
            if (!mCalculatedBounds)
            {
                mCalculatedBounds = true;
                mBounds = NGUIMath.CalculateRelativeWidgetBounds(transform, transform);
            }
            return mBounds;
        }
    }

    public bool canMoveHorizontally { get { return movement == Movement.Horizontal || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.x != 0f); } }
    public bool canMoveVertically { get { return movement == Movement.Vertical || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.y != 0f); } }

    public virtual bool shouldMoveHorizontally { get { float size = bounds.size.x; if (panel != null && panel.clipping == UIDrawCall.Clipping.SoftClip) size += panel.clipSoftness.x * 2f; return panel != null && Mathf.RoundToInt(size - panel.width) > 0; } }
    public virtual bool shouldMoveVertically { get { float size = bounds.size.y; if (panel != null && panel.clipping == UIDrawCall.Clipping.SoftClip) size += panel.clipSoftness.y * 2f; return panel != null && Mathf.RoundToInt(size - panel.height) > 0; } }

    /// <summary>Turns dragging by the player on or off.</summary>
    public void EnableDrag(bool enable) { mDragEnabled = enable; if (!enable) mPressed = false; }

    public void InvalidateBounds() { mCalculatedBounds = false; }

    public void DisableSpring() { var sp = GetComponent<SpringPanel>(); if (sp != null) sp.enabled = false; }

    public bool RestrictWithinBounds(bool instant) { return RestrictWithinBounds(instant, true, true); }

    public bool RestrictWithinBounds(bool instant, bool horizontal, bool vertical)
    {
        if (panel == null) return false;
        Bounds b = bounds;
        Vector3 constraint = panel.CalculateConstrainOffset(b.min, b.max);
        if (!horizontal || !canMoveHorizontally) constraint.x = 0f;
        if (!vertical || !canMoveVertically) constraint.y = 0f;
        if (constraint.sqrMagnitude <= 0.1f) return false;
        if (!instant && dragEffect == DragEffect.MomentumAndSpring)
        {
            Vector3 pos = transform.localPosition + constraint;
            pos.x = Mathf.Round(pos.x);
            pos.y = Mathf.Round(pos.y);
            SpringPanel.Begin(panel.gameObject, pos, 13f).onFinished = () => { if (onStoppedMoving != null) onStoppedMoving(); };
        }
        else
        {
            MoveRelative(constraint);
            currentMomentum = Vector3.zero;
        }
        return true;
    }

    public void UpdateScrollbars() { UpdateScrollbars(true); }

    /// <summary>Sets the scroll bars' values (and bar sizes) from where the content sits in the clip region.</summary>
    public virtual void UpdateScrollbars(bool recalculateBounds)
    {
        if (panel == null) return;
        if (recalculateBounds) InvalidateBounds();
        if (horizontalScrollBar == null && verticalScrollBar == null) return;
        Bounds b = bounds;
        Vector4 clip = panel.finalClipRegion;
        float hx = clip.z * 0.5f, hy = clip.w * 0.5f;
        if (horizontalScrollBar != null && b.size.x > 0f)
        {
            float contentMin = b.min.x, contentMax = b.max.x, viewMin = clip.x - hx, viewMax = clip.x + hx;
            UpdateScrollbar(horizontalScrollBar, viewMin - contentMin, contentMax - viewMax, contentMax - contentMin, false);
        }
        if (verticalScrollBar != null && b.size.y > 0f)
        {
            float contentMin = b.min.y, contentMax = b.max.y, viewMin = clip.y - hy, viewMax = clip.y + hy;
            UpdateScrollbar(verticalScrollBar, viewMin - contentMin, contentMax - viewMax, contentMax - contentMin, true);
        }
    }

    static void UpdateScrollbar(UIProgressBar bar, float before, float after, float contentSize, bool inverted)
    {
        float viewSize = contentSize - Mathf.Max(0f, before) - Mathf.Max(0f, after);
        var sb = bar as UIScrollBar;
        if (sb != null) sb.barSize = contentSize > 0f ? Mathf.Clamp01(viewSize / contentSize) : 1f;
        float room = before + after;
        float v = room > 0.001f ? Mathf.Clamp01(before / room) : 0f;
        bar.value = inverted ? 1f - v : v;
    }

    /// <summary>Moves the content so that (x, y) in 0..1 is the part shown: (0, 0) the top-left end, (1, 1) the bottom-right end.</summary>
    public virtual void SetDragAmount(float x, float y, bool updateScrollbars = false)
    {
        if (panel == null) return;
        DisableSpring();
        Bounds b = bounds;
        if (b.min.x == b.max.x || b.min.y == b.max.y) return;
        Vector4 clip = panel.finalClipRegion;
        float hx = clip.z * 0.5f, hy = clip.w * 0.5f;
        float left = b.min.x + hx, right = b.max.x - hx, bottom = b.min.y + hy, top = b.max.y - hy;
        if (panel.clipping == UIDrawCall.Clipping.SoftClip)
        {
            left -= panel.clipSoftness.x; right += panel.clipSoftness.x;
            bottom -= panel.clipSoftness.y; top += panel.clipSoftness.y;
        }
        float ox = Mathf.Lerp(left, right, x), oy = Mathf.Lerp(top, bottom, y);
        if (!updateScrollbars)
        {
            Vector3 pos = transform.localPosition;
            if (canMoveHorizontally) pos.x += clip.x - ox;
            if (canMoveVertically) pos.y += clip.y - oy;
            transform.localPosition = pos;
        }
        if (canMoveHorizontally) clip.x = ox;
        if (canMoveVertically) clip.y = oy;
        Vector4 cr = panel.baseClipRegion;
        panel.clipOffset = new Vector2(clip.x - cr.x, clip.y - cr.y);
        if (updateScrollbars) UpdateScrollbars(false);
    }

    public void ResetPosition()
    {
        InvalidateBounds();
        Vector2 pv = NGUIMath.GetPivotOffset(contentPivot);
        SetDragAmount(pv.x, 1f - pv.y, false);
        SetDragAmount(pv.x, 1f - pv.y, true);
    }

    public void UpdatePosition()
    {
        InvalidateBounds();
        Vector2 pv = NGUIMath.GetPivotOffset(contentPivot);
        SetDragAmount(pv.x, 1f - pv.y, false);
        UpdateScrollbars(true);
    }

    public virtual void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        if (panel != null)
        {
            Vector2 co = panel.clipOffset;
            co.x -= relative.x;
            co.y -= relative.y;
            panel.clipOffset = co;
        }
        UpdateScrollbars(false);
    }

    public void MoveAbsolute(Vector3 absolute)
    {
        Vector3 a = transform.InverseTransformPoint(absolute), b = transform.InverseTransformPoint(Vector3.zero);
        MoveRelative(a - b);
    }

    public void Press(bool pressed)
    {
        if (!mDragEnabled || !enabled || !gameObject.activeInHierarchy) return;
        if (pressed)
        {
            mPressed = true;
            mDragStarted = false;
            currentMomentum = Vector3.zero;
            DisableSpring();
            return;
        }
        bool wasDragged = mDragStarted;
        mPressed = false;
        mDragStarted = false;
        if (restrictWithinPanel && panel != null && panel.clipping != UIDrawCall.Clipping.None) RestrictWithinBounds(dragEffect == DragEffect.None);
        if (!wasDragged) return;
        if (onDragFinished != null) onDragFinished();
        if (scrollEndUpdate != null && panel != null)
        {
            Bounds b = bounds;
            Vector3 offset = canMoveVertically ? panel.CalculateConstrainOffset(b.min, b.min) : panel.CalculateConstrainOffset(b.max, b.max);
            if ((canMoveVertically ? offset.y : -offset.x) <= 1f) scrollEndUpdate();
        }
    }

    public void Drag()
    {
        if (!mDragEnabled || !mPressed || !enabled || !gameObject.activeInHierarchy) return;
        Vector2 delta = UICamera.currentTouch != null ? UICamera.currentTouch.delta : Vector2.zero;
        if (!mDragStarted)
        {
            mDragStarted = true;
            if (onDragStarted != null) onDragStarted();
        }
        // The content moves by the touch's raw screen delta, so the move is in screen pixels; NGUI
        // projects the touch onto a drag plane and moves by the distance in the panel's own units.
        Vector3 offset = new Vector3(delta.x, delta.y, 0f);
        if (movement == Movement.Horizontal) offset.y = 0f;
        else if (movement == Movement.Vertical) offset.x = 0f;
        else if (movement == Movement.Custom) { offset.x *= customMovement.x; offset.y *= customMovement.y; }
        MoveRelative(offset);
        // currentMomentum is only recorded: this stub has no LateUpdate, so nothing keeps the
        // content gliding after release or lets the momentum decay, as NGUI does each frame.
        currentMomentum = offset;
        if (onMomentumMove != null) onMomentumMove();
    }

    public void Scroll(float delta)
    {
        if (!enabled || !gameObject.activeInHierarchy || scrollWheelFactor == 0f) return;
        DisableSpring();
        // The wheel moves the content at once by delta × scrollWheelFactor × 100 and clamps it
        // back instantly; NGUI adds the wheel delta to a scroll amount that is turned into
        // movement over later frames.
        Vector3 offset = canMoveVertically ? new Vector3(0f, -delta * scrollWheelFactor * 100f, 0f) : new Vector3(delta * scrollWheelFactor * 100f, 0f, 0f);
        MoveRelative(offset);
        if (restrictWithinPanel) RestrictWithinBounds(true);
    }

    /// <summary>
    /// Only the bars' values are set here, and no listener is added to the bars' change events as
    /// NGUI does, so moving a scroll bar does not move the content.
    /// </summary>
    protected virtual void Start() { UpdateScrollbars(true); }
}
