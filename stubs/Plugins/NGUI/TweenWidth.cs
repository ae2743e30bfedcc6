// Stands in for NGUI's TweenWidth: tweens a widget's width.
using UnityEngine;

public class TweenWidth : UITweener
{
    public int from = 100;
    public int to = 100;
    public bool updateTable;

    UIWidget mWidget;

    public UIWidget cachedWidget { get { if (mWidget == null) mWidget = GetComponent<UIWidget>(); return mWidget; } }

    public int value { get { return cachedWidget != null ? cachedWidget.width : 0; } set { if (cachedWidget != null) cachedWidget.width = value; } }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Mathf.RoundToInt(from * (1f - factor) + to * factor);
        if (updateTable)
        {
            // The table is searched every frame here, and updateTable stays set when none is
            // found; NGUI's version caches the table and clears the flag.
            var table = NGUITools.FindInParents<UITable>(gameObject);
            if (table != null) table.repositionNow = true;
        }
    }

    public static TweenWidth Begin(UIWidget widget, float duration, int width)
    {
        TweenWidth comp = Begin<TweenWidth>(widget.gameObject, duration);
        comp.from = widget.width;
        comp.to = width;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }

    public override void SetStartToCurrentValue() { from = value; }
    public override void SetEndToCurrentValue() { to = value; }
}
