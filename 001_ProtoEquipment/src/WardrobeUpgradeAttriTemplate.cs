/*
 * Shows one attribute row on the wardrobe upgrade screen: the attribute name, its current value
 * and, when the next level raises it, the next value with an arrow.
 */
using ProtoCommon;
using UnityEngine;

public class WardrobeUpgradeAttriTemplate: ASUIItemBase
{
    private UILabel attrName;

    private UILabel attrValue;

    private UILabel nextValue;

    private GameObject arrow;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "attrName":
                attrName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "attrValue":
                attrValue = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "nextValue":
                nextValue = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "arrow":
                arrow = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Content of any other type is ignored and leaves the row as it was.
        AttriTypeValueWithChangedItem item = content as AttriTypeValueWithChangedItem;
        if (item != null)
        {
            attrName.text = XBActorCommon.PropertyDefine.GetAttName(item.attriType);
            attrValue.text = CommonTools.GetAttrValue(item.attriType,item.attriValue);
            // The next value and the arrow appear only for a positive change. For example,
            // attriChanged 0 leaves nextValue empty and hides the arrow, while 5 shows the
            // formatted 5.
            nextValue.text = item.attriChanged > 0? CommonTools.GetAttrValue(item.attriType, item.attriChanged) : string.Empty;
            arrow.SetActive(item.attriChanged > 0);
        }
    }
}
