// Stands in for NGUI's UIProgressBar: a 0..1 value shown by filling or stretching its foreground; calls onChange when it changes.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : UIWidgetContainer
{
    public enum FillDirection { LeftToRight, RightToLeft, BottomToTop, TopToBottom }

    public delegate void OnDragFinished();

    public static UIProgressBar current;

    public OnDragFinished onDragFinished;
    public Transform thumb;
    public UIWidget foregroundWidget;
    public UIWidget backgroundWidget;
    public FillDirection fillDirection = FillDirection.LeftToRight;
    public int numberOfSteps;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] protected float mValue = 1f;
    int mFullSize = -1;

    public float value
    {
        get { return numberOfSteps > 1 ? Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1) : mValue; }
        set { Set(value, true); }
    }

    public float alpha
    {
        get { return foregroundWidget != null ? foregroundWidget.alpha : (backgroundWidget != null ? backgroundWidget.alpha : 1f); }
        set
        {
            if (foregroundWidget != null) foregroundWidget.alpha = value;
            if (backgroundWidget != null) backgroundWidget.alpha = value;
        }
    }

    protected void Set(float val, bool notify)
    {
        val = Mathf.Clamp01(val);
        if (mValue == val) return;
        mValue = val;
        ForceUpdate();
        if (notify && current == null && EventDelegate.IsValid(onChange))
        {
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = null; }
        }
    }

    /// <summary>Shows the value: a filled sprite takes it as its fill amount, another foreground is stretched to it.</summary>
    public virtual void ForceUpdate()
    {
        if (foregroundWidget == null) return;
        var sprite = foregroundWidget as UIBasicSprite;
        bool horizontal = fillDirection == FillDirection.LeftToRight || fillDirection == FillDirection.RightToLeft;
        bool inverted = fillDirection == FillDirection.RightToLeft || fillDirection == FillDirection.TopToBottom;
        if (sprite != null && sprite.type == UIBasicSprite.Type.Filled)
        {
            sprite.fillAmount = value;
            sprite.invert = inverted;
            return;
        }
        // Here the foreground's width or height is cut to value times the size it had at the first
        // update (for example 200 wide at 0.25 gives 50), and thumb is never moved. NGUI keeps the
        // widget's size, limits its drawn region instead and places thumb along the bar.
        if (mFullSize < 0) mFullSize = horizontal ? foregroundWidget.width : foregroundWidget.height;
        int size = Mathf.RoundToInt(mFullSize * value);
        if (horizontal) foregroundWidget.width = size; else foregroundWidget.height = size;
        foregroundWidget.enabled = value > 0.001f;
    }

    protected virtual void Start() { ForceUpdate(); }
}
