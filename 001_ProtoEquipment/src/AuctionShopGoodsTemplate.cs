/*
 * Renders one shop goods entry from a ShopItemInfoItem. OnPostWidgetAssemble caches child widgets
 * by GameObject name, and SetContentImpl then fills them, so assembly has to run before content is
 * set. SetContentImpl turns goodsBaseItem into an ItemCell for the icon, name, count, quality,
 * level, effect and chip. It then picks a price display from the first token cost or the first
 * goods cost. IsCanBuy decides whether the icon and quality frame are grayed, RefreshIconGray
 * reapplies that check later, and a click raises the base item event with this entry's id.
 */
using UnityEngine;
using ProtoShop;

public class AuctionShopGoodsTemplate : ASUIItemBase
{
    private UISprite mQualityFrame;

    private UIIcon mGoodIcon;
    private UILabel mLevel;
    private UILabel mCount;
    private GameObject mEffect;
    private UISprite mChip;
    private GameObject mClickBtn;

    private UILabel mGoodName;
    private UILabel mPrice;
    private UILabel mPrice2;
    private UILabel mRebateLabel;
    private UISprite mTagFlag;
    private UILabel mComingSoon;

    /// <summary>
    /// Current content as a shop entry; it is null when the content was of another type, and
    /// SetContentImpl then stops right after storing it.
    /// </summary>
    public ShopItemInfoItem mGoodsData = null;
    /// <summary>
    /// ItemCell built from mGoodsData.goodsBaseItem and shared by all the item widgets.
    /// </summary>
    private ItemCell mCell = null;

    public override void OnAdd()
    {
        base.OnAdd();
    }

    public override void OnRemove()
    {
        base.OnRemove();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Each child is matched by its exact GameObject name; a child whose name matches no case
        // is ignored, and the field it would fill stays null.
        switch (widget.widgetGo.name)
        {
            case "level":
                {
                    mLevel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "Count":
                {
                    mCount = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "quality_frameSprite":
                {
                    mQualityFrame = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            case "ItemIcon":
                {
                    mGoodIcon = widget.widgetGo.GetComponent<UIIcon>();
                    break;
                }
            case "click_btn":
                {
                    mClickBtn = widget.widgetGo;
                    // Clicks on this child go to ClickGoodItem.
                    UIEventListener.Get(widget.widgetGo).onClick = ClickGoodItem;
                    break;
                }
            case "EFFECT":
                {
                    mEffect = widget.widgetGo;
                    break;
                }
            case "Chip":
                {
                    mChip = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            case "NameLabel":
                {
                    mGoodName = widget.widgetGo.GetComponent<UILabel>();
                    break;
                } 
            case "Price":
                {
                    mPrice = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "Price2":
                {
                    mPrice2 = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "Rebate":
                {
                    mRebateLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "Tag":
                {
                    mTagFlag = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            case "ComingSoon":
                {
                    mComingSoon = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }

        // _itemData is set even for content that is not a ShopItemInfoItem, before the type check
        // below.
        _itemData = content;
        mGoodsData = content as ShopItemInfoItem;

        if (mGoodsData == null)
        {
            return;
        }

        mCell = CommonTools.GetItemCell(mGoodsData.goodsBaseItem);
        mGoodIcon.IconID = mCell.data.imageId;

        mGoodName.text = mCell.data.name;
        mCount.text = CommonTools.GetChineseAmount(mCell.count);

        CommonTools.SetQuality(mQualityFrame, mCell.data.qualityType);
        CommonTools.SetGoodsLevel(mLevel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);

        CommonTools.SetChipFlag(mChip, mCell);

        // Token cost wins over goods cost: only the first token is shown, as a plain number beside
        // the Icon2 sprite chosen by token id, with the Icon child hidden. If neither list has
        // entries, the price widgets are left as they were.
        if (mGoodsData.consumeTokens != null && mGoodsData.consumeTokens.Count > 0)
        {
            ShopTokenItem pShopTokenItem = mGoodsData.consumeTokens[0]; 
            mPrice.text = pShopTokenItem.price.ToString();

            var pIconWidget = mPrice.transform.Find("Icon").GetComponent<UIIcon>();
            pIconWidget.gameObject.SetActive(false);
            var pTokenIcon = mPrice.transform.Find("Icon2").GetComponent<UISprite>();
            pTokenIcon.gameObject.SetActive(true);
            CommonTools.SetTokenTypeSmallIcon(pTokenIcon, pShopTokenItem.tokenId);

            mPrice2.gameObject.SetActive(false);
        }
        else if (mGoodsData.consumeGoods != null && mGoodsData.consumeGoods.Count > 0)
        {
            // Goods cost shows the first goods entry as its name plus count, e.g. num 5 reads as
            // the name followed by " x5". It uses the UIIcon child with that goods' image in place
            // of the token sprite.
            mPrice.text = mGoodsData.consumeGoods[0].item.commonItem.name + " x" + mGoodsData.consumeGoods[0].num.ToString();

            var pIconWidget = mPrice.transform.Find("Icon2").GetComponent<UISprite>();
            pIconWidget.gameObject.SetActive(false);
            var pTokenIcon = mPrice.transform.Find("Icon").GetComponent<UIIcon>();
            pTokenIcon.gameObject.SetActive(true);

            pTokenIcon.IconID = mGoodsData.consumeGoods[0].item.commonItem.imageId;

            mPrice2.gameObject.SetActive(false);
        }

        // Graying is the inverse of buyability.
        bool bCanBuy = IsCanBuy();
        ColorUtils.GraySprite(mGoodIcon.UISprite, !bCanBuy);
        ColorUtils.GraySprite(mQualityFrame, !bCanBuy);

        // With itemState 1 and time left, the countdown label replaces the tag and rebate; the
        // same condition makes IsCanBuy return false.
        if (mGoodsData.itemState == 1 &&
             mGoodsData.timeLengthSecond > 0)
        {
            mComingSoon.gameObject.SetActive(true);

            // At 60 seconds or more the value is passed as whole minutes through integer division,
            // so 150 seconds becomes 2 and the leftover 30 are dropped. Below 60, the raw seconds
            // go to a second format string.
            if (mGoodsData.timeLengthSecond >= 60)
            {
                mComingSoon.text = string.Format(ManualLangCommon.GetString(1001127), CommonTools.ConvertToHMS7(mGoodsData.timeLengthSecond / 60));
            }
            else
            {
                mComingSoon.text = string.Format(ManualLangCommon.GetString(1001128), mGoodsData.timeLengthSecond);
            }

            mTagFlag.gameObject.SetActive(false);
            mRebateLabel.gameObject.SetActive(false);
        }
        else
        {
            mComingSoon.gameObject.SetActive(false);

            mTagFlag.gameObject.SetActive(true);
            mTagFlag.spriteName = mGoodsData.tagResId;

            // A rebate of zero or less hides the rebate label.
            if (mGoodsData.rebate > 0)
            {
                mRebateLabel.gameObject.SetActive(true);
                // A language index above 1 shows the complement against 10, otherwise the raw
                // value: a rebate of 8 is formatted as 2 in the first case and as 8 in the second.
                if (GameLangDataForm.sCurLanguageIndex > 1)
                {
                    mRebateLabel.text = string.Format(ManualLangCommon.GetString(825), 10 - mGoodsData.rebate);
                }
                else
                {
                    mRebateLabel.text = string.Format(ManualLangCommon.GetString(825), mGoodsData.rebate); 
                }
            }
            else
            {
                mRebateLabel.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Checks run in order and the first failing one returns false: the countdown state, then a
    /// purchase count at its maximum, then any condition whose meet flag is false. A null buyTimes
    /// skips the limit check, and a null or empty conds list means buyable. mGoodsData is read
    /// without a null check, so it must already be set.
    /// </summary>
    private bool IsCanBuy()
    {
        if(mGoodsData.itemState == 1 &&
            mGoodsData.timeLengthSecond > 0)
        {
            return false;
        }

        if (mGoodsData.buyTimes != null)
        {
            // Example: buyedTimes 3 with maxTimes 3 fails; 2 with 3 passes.
            if (mGoodsData.buyTimes.buyedTimes >= mGoodsData.buyTimes.maxTimes)
            {
                return false;
            }
        }

        if(mGoodsData.conds == null || mGoodsData.conds.Count <= 0)
        {
            return true;
        }

        for (int i = 0; i < mGoodsData.conds.Count; ++i)
        {
            ShopItemCondItem pCondItem = mGoodsData.conds[i];
            if (pCondItem.meet == false)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Sets the click child's UIToggle on, then raises the base item event with this entry's id.
    /// </summary>
    public void ClickGoodItem(GameObject pObj)
    {
        mClickBtn.GetComponent<UIToggle>().value = true;
        InvokeItemEvent(id);
    }

    /// <summary>
    /// Reapplies only the gray state from the current mGoodsData and leaves the other widgets as
    /// they are, for use when counts or conditions change on the same data.
    /// </summary>
    public void RefreshIconGray()
    {
        bool bCanBuy = IsCanBuy();
        ColorUtils.GraySprite(mGoodIcon.UISprite, !bCanBuy);
        ColorUtils.GraySprite(mQualityFrame, !bCanBuy);
    }
}
