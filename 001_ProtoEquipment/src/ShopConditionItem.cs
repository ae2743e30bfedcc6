/*
 * Shows one purchase condition's name as a label, prefixed with CommonTools.General when the
 * condition is met and with the [ff0000] tag when it is not.
 */
using ProtoGoodsCommon;
using ProtoCommon;
using ProtoShop;

public class ShopConditionItem : ASUIItemBase
{
    private UILabel mLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        mLabel = widget.widgetGo.GetComponent<UILabel>();
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {

            return;
        }
        ShopItemCondItem mData = content as ShopItemCondItem;
        mLabel.text = (mData.meet ? CommonTools.General : "[ff0000]") + mData.condName;

    }

	
}
