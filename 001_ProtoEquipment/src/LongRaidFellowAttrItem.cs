/*
 * Renders one attribute row, turning the attribute type into a display name and a formatted value.
 * Every even-numbered row shows its separator line.
 */
using UnityEngine;
using static XBActorCommon;

public class LongRaidFellowAttrItem : ASUIItemBase
{
    UILabel mName;
    UILabel mValue;
    GameObject mLine;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Name":
                {
                    mName = widget.widgetGo.GetComponent<UILabel>();
                    return;
                }
            case "Value":
                {
                    mValue = widget.widgetGo.GetComponent<UILabel>();
                    return;
                }
            case "Sprite":
                {
                    mLine = widget.widgetGo;
                    return;
                }
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            // Null content only logs and returns, so the row keeps whatever it showed before.
            Debug.Log("item data is null");
            return;
        }
        _itemData = content;
        FellowAttrInfo info = content as FellowAttrInfo;
        mName.text = PropertyDefine.GetAttName(info.type, false);
        mValue.text = CommonTools.GetAttrValue(info.type, info.value);
        // The id comes from the base item; rows 0, 2 and 4 show the line while odd rows hide it,
        // so the line alternates from row to row.
        mLine.SetActive(id % 2 == 0);
    }
}
