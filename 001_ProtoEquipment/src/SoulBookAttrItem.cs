/*
 * Shows one attribute row: OnPostWidgetAssemble stores the two labels by child name, and
 * SetContentImpl later fills them from an AttriTypeValueItem, so assembly must happen before
 * content is set.
 */
using ProtoCommon;

public class SoulBookAttrItem : ASUIItemBase
{
    #region Member Variables

    private UILabel mAttrName;
    private UILabel mAttrValue;

    #endregion

    #region Unity Callback

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "AttrName":
                mAttrName = (widget as SUILableWidget).lable;
                break;
            case "AttrValue":
                mAttrValue = (widget as SUILableWidget).lable;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        AttriTypeValueItem attrItemData = content as AttriTypeValueItem;
        mAttrName.text = XBActorCommon.PropertyDefine.GetAttName(attrItemData.attriType);
        // The value always gets a leading plus sign, so an attriValue of 15 shows as "+15".
        mAttrValue.text = "+" + attrItemData.attriValue.ToString();
    }

    #endregion
}
