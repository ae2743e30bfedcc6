/*
 * List item that shows one attribute bonus. OnPostWidgetAssemble picks the title and count labels
 * out of prefab widgets by object name, SetContentImpl fills them from an AttriTypeValueItem, and
 * ClearContent blanks them. Both labels must be assembled before content is set or cleared,
 * because neither method checks them for null.
 */
using UnityEngine;

public class AttrItem : ASUIItemBase
{
    private UILabel mAttrTitleLabel;
    private UILabel mAttrCountLabel;

    private ProtoCommon.AttriTypeValueItem mItemData;

    public override void SetContentImpl(object content)
    {
        // Content of any other type gives null here, and the labels keep their previous text.
        mItemData = content as ProtoCommon.AttriTypeValueItem;

        if (mItemData != null)
        {
            mAttrTitleLabel.text =  XBActorCommon.PropertyDefine.GetAttName(mItemData.attriType, false);
            // The value gets a plus sign, so an attriValue of 35 shows "+35".
            mAttrCountLabel.text = "+" + mItemData.attriValue.ToString();
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        SteinUIWidgetType type = widget.Type;

        switch (type)
        {
            case SteinUIWidgetType.PREFAB:
                switch (widget.widgetGo.name)
                {
                    case "AttrTitle":
                        mAttrTitleLabel = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "AttrCount":
                        mAttrCountLabel = widget.widgetGo.GetComponent<UILabel>();
                        break;
                }
                break;
        }
    }

    public override void ClearContent()
    {
        base.ClearContent();
        mItemData = null;
        mAttrTitleLabel.text = string.Empty;
        mAttrCountLabel.text = string.Empty;
    }
}
