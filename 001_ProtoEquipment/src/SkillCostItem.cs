/*
 * Shows one skill cost: a small token icon and the token's name with its count, both taken from an
 * ItemCell. Null content leaves the row as it was.
 */
using UnityEngine;
public class SkillCostItem : ASUIItemBase
{
    UILabel mNum;
    UISprite mIcon;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "num":
                mNum = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "icon":
                mIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
            return;

        ItemCell _cell = content as ItemCell;

        CommonTools.SetTokenTypeSmallIcon(mIcon, _cell.data.goodsId);
        // No space is added, so a count of 5 shows the token name followed directly by "x5".
        mNum.text = CommonTools.GetTokenTypeName(_cell.data.goodsId) + "x" + _cell.count;
    }
}
