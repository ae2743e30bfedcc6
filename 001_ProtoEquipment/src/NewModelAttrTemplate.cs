/*
 * Fills one attribute row. OnPostWidgetAssemble caches three labels by name. SetContentImpl writes
 * the attribute name and value, and it picks the format from the content's runtime type.
 */
using ProtoCommon;
using UnityEngine;
using static XBActorCommon;

public class NewModelAttrTemplate : ASUIItemBase
{
    UILabel attrName;

    UILabel attrValue;

    UILabel nextValue;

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
            case "attrAdd":
                nextValue = widget.widgetGo.GetComponent<UILabel>();
                break;
        }

    }

    public override void SetContentImpl(object content)
    {
        // Values carrying a change show a "+" sign, and the change label appears only for a
        // positive change. Type 15, value 5 and change 2 give "+5%" and "+2".
        if (content is AttriTypeValueWithChangedItem)
        {
            AttriTypeValueWithChangedItem attri = content as AttriTypeValueWithChangedItem;
            attrName.text = PropertyDefine.GetAttName(attri.attriType);
            attrValue.text = "+" + attri.attriValue + (attri.attriType == 15 ? "%" : string.Empty);
            if (attri.attriChanged > 0)
            {
                NGUITools.SetActive(nextValue.gameObject, true);
                nextValue.text = "+" + attri.attriChanged;
            }
            else
            {
                NGUITools.SetActive(nextValue.gameObject, false);
            }
        }
        else
        {
            // Any other content is cast to AttriTypeValueItem, which is null for other types and
            // then throws. The value shows no "+" sign, and nextValue is left as it was.
            AttriTypeValueItem attri = content as AttriTypeValueItem;
            attrName.text = PropertyDefine.GetAttName(attri.attriType);
            attrValue.text = string.Format("{0}{1}", attri.attriValue, attri.attriType == 15 ? "%" : string.Empty);
        }
    }
}
