/*
 * Shows one shop goods cell (icon, quality frame, name, count, price, tag, discount, or a
 * countdown for goods not yet on sale) and raises the list item event when clicked.
 * OnPostWidgetAssemble binds child widgets by name, and SetContentImpl then fills them from a
 * ShopItemInfoItem. IsCanBuy decides whether the icon and frame are greyed. It runs inside
 * SetContentImpl and again in RefreshIconGray, which redoes only the grey state without rebuilding
 * the cell. ClickGoodItem selects the cell's toggle and passes its id to the item event.
 */
using System.Collections.Generic;
using ProtoShop;
using UnityEngine;


/// <summary>
/// 商店item界面中单个item展现类
/// </summary>
public class PlazaItemUI : ASUIItemBase
{
    // 每件物品前面框显示颜色的图片组件
    private UISprite mQualityFrame;
    // 物品的图片组件
    private UIIcon mGoodIcon;
    // 物品等级控件
    private UILabel mLevel;
    // 物品个数
    private UILabel mCount;
    // 物品的特效
    private GameObject mEffect;
    // 碎片标记
    private UISprite mChip;
    // 物品点击按钮
    private GameObject mClickBtn;
    // 物品的名字
    private UILabel mGoodName;
    // 物品的价格
    private UILabel mPrice;
    // 物品的原价
    private UILabel mPrice2;
    // 折扣标签
    private UILabel mRebateLabel;
    // item标记
    private UISprite mTagFlag;
    // 即将推出
    private UILabel mComingSoon;
    /// <summary>
    /// Public so owners can read the bound goods. It stays null until SetContentImpl receives a
    /// ShopItemInfoItem.
    /// </summary>
    public ShopItemInfoItem mGoodsData = null;
    /// <summary>
    /// Item view built from goodsBaseItem. Its data supplies the image, name, quality and effect
    /// shown in the cell.
    /// </summary>
    private ItemCell mCell;

    // 由服务器外传给前端用来标识商品是否为赠送礼品的字段(bool型), 默认为false
    // 商店礼包中物品控件此属性默认为false，在赠送礼物界面中该属性为true
    public bool gift;

    private static Dictionary<string, int> itemTypeMaxCount;
    public override void OnAdd()
    {
        base.OnAdd();
    }

    public override void OnRemove()
    {
        base.OnRemove();
    }

    /// <summary>
    /// 界面控件解析
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "level":
                mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Count":
                mCount = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "quality_frameSprite":
                mQualityFrame = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "ItemIcon":
                mGoodIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "click_btn":
                mClickBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = ClickGoodItem;
                break;
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "NameLabel":
                mGoodName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Price":
                mPrice = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Price2":
                mPrice2 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Rebate":
                mRebateLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Tag":
                mTagFlag = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "ComingSoon":
                mComingSoon = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    /// <summary>
    /// 设置界面内容
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }
        // _itemData keeps the raw content even when it is not a ShopItemInfoItem. In that case the
        // return below leaves every widget showing its previous values.
        _itemData = content;
        mGoodsData = content as ShopItemInfoItem;

        // 装载物品图片，物品外框颜色
        if (mGoodsData == null)
        {
            return;
        }
        // 接收外部传入字段
        gift = mGoodsData.gift;
        // 根据商品的信息展现对应的物品
        mCell = CommonTools.GetItemCell(mGoodsData.goodsBaseItem);
        mGoodIcon.IconID = mCell.data.imageId;
        mGoodName.text = mCell.data.name;
        mCount.text = CommonTools.GetChineseAmount(mCell.count);
        CommonTools.SetQuality(mQualityFrame, mCell.data.qualityType);
        CommonTools.SetGoodsLevel(mLevel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);
        // A token price takes precedence over a goods price, and only the first token entry is
        // shown. The Icon2 sprite is set to the token type and the Icon child is hidden. If
        // neither list has entries, the price label and both icons keep their previous state.
        if (mGoodsData.consumeTokens != null && mGoodsData.consumeTokens.Count > 0)
        {
            ProtoShop.ShopTokenItem shopTokenItem = mGoodsData.consumeTokens[0];
            mPrice.text = shopTokenItem.price.ToString();
            UIIcon icon1 = mPrice.transform.Find("Icon").GetComponent<UIIcon>();
            icon1.gameObject.SetActive(false);

            UISprite icon2 = mPrice.transform.Find("Icon2").GetComponent<UISprite>();
            icon2.gameObject.SetActive(true);

            CommonTools.SetTokenTypeSmallIcon(icon2, shopTokenItem.tokenId);

            // The original-price label is hidden in both price branches.
            mPrice2.gameObject.SetActive(false);
        }
        else if (mGoodsData.consumeGoods != null && mGoodsData.consumeGoods.Count > 0)
        {
            // The goods price reads as the consumed item's name plus " x" and the count. For
            // example, name "Gem" and num 5 give "Gem x5".
            mPrice.text = mGoodsData.consumeGoods[0].item.commonItem.name + " x" + mGoodsData.consumeGoods[0].num.ToString();
            UISprite icon1 = mPrice.transform.Find("Icon2").GetComponent<UISprite>();
            icon1.gameObject.SetActive(false);
            UIIcon icon2 = mPrice.transform.Find("Icon").GetComponent<UIIcon>();
            icon2.gameObject.SetActive(true);
            icon2.IconID = mGoodsData.consumeGoods[0].item.commonItem.imageId;

            mPrice2.gameObject.SetActive(false);
        }

        bool isCanBuy = IsCanBuy();
        ColorUtils.GraySprite(mGoodIcon.UISprite, !isCanBuy);
        ColorUtils.GraySprite(mQualityFrame, !isCanBuy);

        // itemState 1 with seconds remaining means the goods are not yet on sale. The countdown is
        // shown and the tag and discount are hidden. IsCanBuy uses the same test, so such goods
        // are also greyed.
        if (mGoodsData.itemState == 1 && mGoodsData.timeLengthSecond > 0)
        {
            mComingSoon.gameObject.SetActive(true);
            // At 60 seconds or more, the value is cut to whole minutes by integer division before
            // formatting, so 125 seconds becomes 2. Below 60, the raw seconds go into a different
            // string.
            if (mGoodsData.timeLengthSecond >= 60)
            {
                mComingSoon.text = string.Format(ManualLangCommon.GetString(1001127),
                    CommonTools.ConvertToHMS7(mGoodsData.timeLengthSecond / 60));
            }
            else
            {
                mComingSoon.text = string.Format(ManualLangCommon.GetString(1001183),
                    mGoodsData.timeLengthSecond);
            }
            mTagFlag.gameObject.SetActive(false);
            mRebateLabel.gameObject.SetActive(false);
        }
        else
        {
            mComingSoon.gameObject.SetActive(false);
            // 装载商品标记
            mTagFlag.gameObject.SetActive(true);
            mTagFlag.spriteName = mGoodsData.tagResId;
            /// 装载折扣信息
            if (mGoodsData.rebate > 0)
            {
                mRebateLabel.gameObject.SetActive(true);
                // For a language index above 1, the label shows 10 minus rebate, so rebate 8
                // displays 2. Otherwise the rebate value itself is shown.
                if (GameLangDataForm.sCurLanguageIndex > 1)
                {
                    mRebateLabel.text = string.Format(ManualLangCommon.GetString(825), (10 - mGoodsData.rebate));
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

    // 物品是否可购买
    private bool IsCanBuy()
    {
        if (mGoodsData.itemState == 1 && mGoodsData.timeLengthSecond > 0) { return false; }

        // Counts as sold out once buyedTimes reaches maxTimes. A null buyTimes skips this limit.
        if (mGoodsData.buyTimes != null && mGoodsData.buyTimes.buyedTimes >= mGoodsData.buyTimes.maxTimes) { return false; }

        // Every condition must have meet set to true. A null or empty list allows purchase.
        if (mGoodsData.conds == null || mGoodsData.conds.Count == 0) { return true; }
        for (int i = 0; i < mGoodsData.conds.Count; i++)
        {
            ShopItemCondItem cond = mGoodsData.conds[i];
            if (cond.meet == false)
            {
                return false;
            }
        }
        return true;
    }

    // 商品点击事件
    public void ClickGoodItem(GameObject pObj)
    {
        // Marks the cell's toggle as selected, then raises the item event with this cell's id for
        // the list owner.
        mClickBtn.GetComponent<UIToggle>().value = true;
        InvokeItemEvent(id);
    }
    /// <summary>
    /// 刷新图标显示
    /// </summary>
    public void RefreshIconGray()
    {
        // Recomputes only the grey state from the current mGoodsData and leaves texts and icons as
        // SetContentImpl set them. mGoodsData must already hold data.
        bool isCanBuy = IsCanBuy();
        ColorUtils.GraySprite(mGoodIcon.UISprite, !isCanBuy);
        ColorUtils.GraySprite(mQualityFrame, !isCanBuy);
    }
}
