/*
 * Defines a small item-and-price holder and a row in the auction listing. AuctionItem receives an
 * AuctionQueryItem, converts its item to an ItemCell and fills the icon, name, level, count and
 * price along with the currency sprite. Clicking the icon area opens item tips, and clicking the
 * row opens the buy UI with the listing; ClearContent drops the listing.
 */
using System;
using ProtoAuction;


/// <summary>
/// Plain holder that pairs an ItemDataBase with an integer price.
/// </summary>
public class BuyAuctionItemData
{
    public ItemDataBase itemdata;
    public int mPrice;

    public BuyAuctionItemData(ItemDataBase data, int price)
    {
        itemdata = data;
        mPrice = price;
    }
}


public class AuctionItem : ASUIItemBase
{
    private UISprite mItemQulity;//拍卖item品质
    private UIIcon mIcon;//拍卖物品Icon
    private UILabel mEquipName;//名字
    private UILabel mItemCountLabel;//数量
    private UILabel mItemLevelLabel;//装备等级
    private UILabel mItemPriceLabel;//购买价格

    private UILabel mGoodsLevel;
    private UnityEngine.GameObject mGoodsEffect;
    private UISprite mChip;

    /// <summary>
    /// Set by SetContentImpl and cleared by ClearContent; both click handlers read it.
    /// </summary>
    public AuctionQueryItem mItemData;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "IconSprite":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Equipnamelab":
                mEquipName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ItemButton":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickItemBtn;
                break;
            case "ItemLevel":
                mItemLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ItemCount":
                mItemCountLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "AmountPrice":
                mItemPriceLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "IconBg":
                mItemQulity = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "GoodLevel":
                mGoodsLevel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "GoodEffect":
                mGoodsEffect = widget.widgetGo;
                break;
            case "Click":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickIconBtn;
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;

        }
    }

    private void OnClickIconBtn(UnityEngine.GameObject go)
    {
        // Tips open only when the listing id string parses as a 32-bit integer: "1024" opens them,
        // while "abc" or an id beyond the int range does not. The tip shows the item converted
        // from the listing.
        int idid = 0;
        bool result = Int32.TryParse(mItemData.id, out idid);
        if (result)
        {
            ItemCell cell = CommonTools.GetItemCellForLite(mItemData.item);
            TipsUtils.OpenTips(TipsSource.None, cell);
        }
    }

    private void OnClickItemBtn(UnityEngine.GameObject go)
    {
        // A row with no listing, such as after ClearContent, ignores the click.
        if (mItemData != null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAuction.MOUDLE_ID, XBModuleDefine.DefineAuction.UI_BuyItemUI, mItemData);
        }
    }

    public override void SetContentImpl(object content)
    {
        mItemData = content as AuctionQueryItem;
        // Content that is not an AuctionQueryItem leaves the widgets untouched and does not
        // activate the row, but mItemData is still set to null.
        if (mItemData != null)
        {
            ItemCell mItem = CommonTools.GetItemCellForLite(mItemData.item);
            CommonTools.SetQuality(mItemQulity, mItem.data.qualityType);
            mIcon.IconID = mItem.data.imageId;
            // The name colour is reset to white on every fill, so a colour set elsewhere on this
            // label does not carry over.
            mEquipName.color = UnityEngine.Color.white;
            mEquipName.text = mItem.data.name;
            mItemLevelLabel.text = mItem.data.level.ToString();
            mItemCountLabel.text = mItem.count.ToString();
            CommonTools.SetGoodsLevel(mGoodsLevel, mItem);
            CommonTools.SetGoodsEffect(mGoodsEffect, mItem.data.effectId);

            mItemPriceLabel.text = mItemData.price.ToString();
            // The currency sprite is looked up on every fill as the child named "Sprite" under the
            // price label, then resized to its pixel size after its sprite changes.
            UISprite mPriceIcon = mItemPriceLabel.transform.Find("Sprite").GetComponent<UISprite>();
            mPriceIcon.spriteName = CommonTools.GetTokenTypeSmallIcon(mItemData.priceType);
            mPriceIcon.MakePixelPerfect();
            CommonTools.SetChipFlag(mChip, mItem);

            gameObject.SetActive(true);
        }
    }
    public override void ClearContent()
    {
        base.ClearContent();
        // Cleared after the base call, so later row clicks find no listing.
        mItemData = null;
    }
}
