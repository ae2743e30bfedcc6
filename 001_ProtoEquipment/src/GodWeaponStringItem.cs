/*
 * Displays any content object as label text after a fixed prefix.
 */
using UnityEngine;

public class GodWeaponStringItem : ASUIItemBase
{
    private UILabel mContentLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "content":
                mContentLabel = (widget as SUILableWidget).lable;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Content is concatenated through ToString; null gives just the prefix.
        mContentLabel.text ="[524e66]"+content;
    }
}
