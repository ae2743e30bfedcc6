/*
 * Renders one discount tier marker. It picks up its two labels by name, then fills them from a
 * GroupBuyDiscountItem: the discount and the join count needed.
 */
using UnityEngine;
using ProtoMarket;

public class GroupPurchaseDiscountTmp : ASUIItemBase
{
    UILabel mDiscount;
    UILabel mNum;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Discount":
                mDiscount = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Num":
                mNum = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    /// <summary>
    /// The discount is divided by ten with integer division, so 75 becomes 7. Each value goes into
    /// its own localized format string.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        GroupBuyDiscountItem data = content as GroupBuyDiscountItem;
        mDiscount.text = string.Format(ManualLangCommon.GetString(825), (data.discount / 10));
        mNum.text = string.Format(ManualLangCommon.GetString(826),data.joinNum);
    }
}
