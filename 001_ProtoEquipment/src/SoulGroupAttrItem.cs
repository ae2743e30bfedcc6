/*
 * Shows one attribute as a name and value pair: OnPostWidgetAssemble keeps the two labels by
 * widget name, and SetContentImpl later fills them from an AttriTypeValueItem, so assembly must
 * come first.
 */
using UnityEngine;

public class SoulGroupAttrItem : ASUIItemBase {

    private UILabel mName;
    private UILabel mValue;

    public override void OnPostWidgetAssemble (WidgetBase widget)
    {
        base.OnPostWidgetAssemble (widget);
        // Widgets with any other name are ignored, leaving those fields unset.
        switch (widget.widgetGo.name) {
            case "Name":
                mName = (widget as SUILableWidget).lable;
                break;
            case "Value":
                mValue = (widget as SUILableWidget).lable;
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl (object content)
    {
        ProtoCommon.AttriTypeValueItem item = content as ProtoCommon.AttriTypeValueItem;
        mName.text = XBActorCommon.PropertyDefine.GetAttName (item.attriType, false);
        mValue.text = item.attriValue.ToString ();
    }
}
