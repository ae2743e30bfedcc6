/*
 * Shows one attribute change as two labels, the original value and the changed value, both copied
 * as text from a Nature_Item. The labels are found by widget name during assembly.
 */
using UnityEngine;

/// <summary>
/// 属性变化对应类
/// </summary>
public class NatureItem : ASUIItemBase
{
    UILabel original;
    UILabel change;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "original":
                original = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "change":
                change = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // The content must be a Nature_Item, and both labels must already have been found.
        Nature_Item ni = content as Nature_Item;
        original.text = ni.Original;
        change.text = ni.Change;
    }
}
