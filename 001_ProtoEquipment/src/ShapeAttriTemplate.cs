/*
 * Fills one row of an attribute list. OnPostWidgetAssemble caches each named child's label or
 * sprite, and SetContentImpl writes the attribute name and value into them. Content with a changed
 * amount gets plus signs and a next value. Plain type/value content gets neither. The background
 * sprite shows on even row ids, so the rows alternate.
 */
using UnityEngine;
using ProtoCommon;

public class ShapeAttriTemplate: ASUIItemBase
{

    private UILabel attrName;
    private UILabel attrValue;
    private UILabel nextValue;
    private UISprite line;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are matched by GameObject name, so a renamed prefab child leaves its field
        // unset.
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
            case "bg":
                line = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        ProtoCommon.AttriTypeValueWithChangedItem aTypeValue = content as ProtoCommon.AttriTypeValueWithChangedItem;
        if (aTypeValue != null)
        {
            attrName.text = XBActorCommon.PropertyDefine.GetAttName(aTypeValue.attriType, false);
            attrValue.text = "+" + CommonTools.GetAttrValue(aTypeValue.attriType, aTypeValue.attriValue);
            // The next value appears just when attriChanged is positive; for example, an
            // attriChanged of 0 clears the label.
            nextValue.text = aTypeValue.attriChanged > 0 ? ("+" + CommonTools.GetAttrValue(aTypeValue.attriType, aTypeValue.attriChanged)) : string.Empty;
        }
        else
        {
            ProtoCommon.AttriTypeValueItem attrTypeValue = content as ProtoCommon.AttriTypeValueItem;
            attrName.text = XBActorCommon.PropertyDefine.GetAttName(attrTypeValue.attriType, false);
            attrValue.text = CommonTools.GetAttrValue(attrTypeValue.attriType, attrTypeValue.attriValue);
            nextValue.text = string.Empty;
        }
        // Rows 0, 2 and 4 show the background and odd rows hide it.
        line.gameObject.SetActive(id % 2 == 0);
    }
}
