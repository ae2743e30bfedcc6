/*
 * Renders one purchasable shop entry from a ShopItemInfoItem: icon, quality frame, name, count,
 * price and a buy-times or condition line. SetContentImpl builds an ItemCell from the entry's
 * goods and drives every label. It then either shows the first unmet condition or hands the
 * buy-times data to UpdateShopItemInfo, which can also be called alone to refresh just that line.
 * Clicking the background raises this item's event, while the tips button opens tips for the built
 * cell. Which of the two buy-times labels is visible depends on whether the entry has a price.
 */
using System.Collections.Generic;
using System.Text;
using ProtoGoodsCommon;
using ProtoCommon;
using ProtoShop;
using UnityEngine;

public class ShopItem : ASUIItemBase
{
    private UIIcon mItemIcon;
    private UISprite mFrameSprite;
    private UILabel mShopItemName;
    private UISprite mTokenSprite;
    private UILabel mPriceLabel;
    private UILabel mBuyTimeLabel;
    private UILabel mBuyTimeLabel2;
    private GameObject mSelectedGo;
    private UILabel mLevel;
    private UILabel mCount;
    private UISprite mChip;
    private GameObject mEffect;
    public ShopItemInfoItem mIteminfo;
    private ItemCell mCell;

    public override void SetContentImpl(object content)
    {
        mIteminfo = content as ShopItemInfoItem;
        if (mIteminfo == null)
        {
            return;
        }
        // The cell is built from the entry's goods item and number; its data is read immediately,
        // starting with imageId.
        mCell = CommonTools.GetItemCell(mIteminfo.goodsBaseItem.item, mIteminfo.goodsBaseItem.num);
        mItemIcon.IconID = mCell.data.imageId;
        CommonTools.SetQuality(mFrameSprite, mCell.data.qualityType);
        // Only stacks larger than one get the quality color prefix on the name and a visible
        // count; a single item shows the plain name and an empty count.
        if (mCell.count > 1)
        {
            mShopItemName.text = string.Format("{0}{1}", CommonTools.GetColorByQuality(mCell.data.qualityType), mCell.data.name);
            mCount.text = mCell.count.ToString();
        }
        else
        {
            mShopItemName.text = mCell.data.name;
            mCount.text = string.Empty;
        }
        CommonTools.SetGoodsLevel(mLevel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);

        mSelectedGo.SetActive(false);

        // Only the first consume token is priced. The price gets the [ff0000] tag when the
        // player's balance of that token is below it, for example 80 held against a price of 100.
        if (mIteminfo.consumeTokens != null && mIteminfo.consumeTokens.Count >= 1)
        {
            NGUITools.SetActive(this.mTokenSprite.gameObject, true);
            NGUITools.SetActive(mPriceLabel.gameObject, true);
            int tokentype = mIteminfo.consumeTokens[0].tokenId;
            int price = mIteminfo.consumeTokens[0].price;
            CommonTools.SetTokenTypeSmallIcon(this.mTokenSprite, tokentype);
            GameRolePlayer p1 = RoleCharacter.GetInstance().RolePlayer;
            var playerTokenNum = p1.GetTokenAtt(tokentype);
            mPriceLabel.text = ((playerTokenNum >= price) ? CommonTools.General_Black : "[ff0000]") + price;

            mBuyTimeLabel.gameObject.SetActive(true);
            mBuyTimeLabel2.gameObject.SetActive(false);
        }
        else
        {
            // With no price, the second buy-times label is shown in place of the first; both
            // labels receive the text set below.
            NGUITools.SetActive(this.mTokenSprite.gameObject, false);
            NGUITools.SetActive(mPriceLabel.gameObject, false);
            mBuyTimeLabel.gameObject.SetActive(false);
            mBuyTimeLabel2.gameObject.SetActive(true);
        }
        bool CondState = true;

        //不可购买时显示红色条件
        List<ShopItemCondItem> condlist = mIteminfo.conds;
        // The first unmet condition stops the loop and its name fills both labels. With an empty
        // list, or with every condition met, CondState stays true and buy times are shown instead.
        for (var i = 0; i < condlist.Count; i++)
        {
            var flag = condlist[i].meet;
            if (flag == false)
            {
                CondState = false;

                mBuyTimeLabel.text = string.Format("{0}{1}", "[FF0000]", condlist[i].condName);
                mBuyTimeLabel2.text = mBuyTimeLabel.text;
                break;
            }
            CondState = true;
        }
        //购买次数手动做
        if (CondState)
        {
            UpdateShopItemInfo(mIteminfo.buyTimes);
        }

    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "icon":
                mItemIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "quality_frame":
                mFrameSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "tokensprite":
                mTokenSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Selected":
                mSelectedGo = widget.widgetGo;
                break;
            case "bg":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickItemBtn;
                break;
            case "Btn_Click":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickTipsBtn;
                break;
            case "EFFECT":
                this.mEffect = widget.widgetGo;
                break;
            case "Chip":
                this.mChip = (widget as SUISpriteWidget).sprite;
                break;

            case "ShopItemName":
                mShopItemName = (widget as SUILableWidget).lable;
                break;
            case "price":
                mPriceLabel = (widget as SUILableWidget).lable;
                break;
            case "buyTime":
                mBuyTimeLabel = (widget as SUILableWidget).lable;
                break;
            case "buyTime2":
                mBuyTimeLabel2 = (widget as SUILableWidget).lable;
                break;
            case "LEVEL":
                mLevel = (widget as SUILableWidget).lable;
                break;
            case "Count":
                mCount = (widget as SUILableWidget).lable;
                break;
            default:
                break;
        }


    }
    //显示tips
    private void OnClickTipsBtn(GameObject go)
    {
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }


    public void OnClickItemBtn(GameObject go)
    {
        // Passes the inherited id as the event value, whereas the bag items pass a ShopBagOp code.
        InvokeItemEvent(id);
    }
    public void SetSelected(bool isselected)
    {
        mSelectedGo.SetActive(isselected);
    }
    //刷新次数，不刷新其他标签
    public void UpdateShopItemInfo(ShopBuyTimesItem data)
    {
        // Without a buy-times record, both labels are blanked.
        if (data == null)
        {

            mBuyTimeLabel.text = string.Empty;
            mBuyTimeLabel2.text = mBuyTimeLabel.text;
            return;
        }
        // Remaining purchases are maxTimes minus buyedTimes. Zero shows a localized string with
        // the [FF0000] tag; otherwise timesType 1, 2 or 3 chooses a format string, and any other
        // value falls back to a fourth. With maxTimes 5 and buyedTimes 2, the format receives 3
        // and 5.
        int piecetime = data.maxTimes - data.buyedTimes;
        if (piecetime == 0)
        {
            mBuyTimeLabel.text = "[FF0000]" + ManualLangCommon.GetString(280);
        }
        else
        {
            switch (data.timesType)
            {
                case 1:
                    mBuyTimeLabel.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(70020), data.maxTimes - data.buyedTimes, data.maxTimes);
                    break;
                case 2:
                    mBuyTimeLabel.text = CommonTools.General_Black +    string.Format(ManualLangCommon.GetString(70021), data.maxTimes - data.buyedTimes, data.maxTimes);
                    break;
                case 3:
                    mBuyTimeLabel.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(70022), data.maxTimes - data.buyedTimes, data.maxTimes);
                    break;
                default:
                    mBuyTimeLabel.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(70023), data.maxTimes - data.buyedTimes, data.maxTimes);
                    break;
            }
        }
        // The second label copies the first with the General_Black prefix added in front.
        mBuyTimeLabel2.text = CommonTools.General_Black + mBuyTimeLabel.text;

    }
}
