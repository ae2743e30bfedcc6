/*
 * Shows one attribute bonus as a single text line: assembly keeps the child named "Label", and
 * each AttriTypeValueItem content is written as the attribute's name, " +", and its value
 * formatted for that attribute type.
 */
using UnityEngine;


using ProtoCommon;
using ProtoEquipment;

using static XBActorCommon;
/// <summary>
/// 镶嵌宝石后的属性提升属性展示item
/// </summary>
public class InlayGemAttriItem : ASUIItemBase
{
    private UILabel mLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Label":
                mLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        AttriTypeValueItem pItem = content as AttriTypeValueItem;
        mLabel.text = PropertyDefine.GetAttName(pItem.attriType) + " +" + CommonTools.GetAttrValue(pItem.attriType, pItem.attriValue);
    }
}
