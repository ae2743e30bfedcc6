/*
 * Displays one lot of the union auction list and lets the player bid or buy at the fixed price.
 * OnPostWidgetAssemble caches widgets by name and wires the goods, bid and fixed-price buttons.
 * SetContentImpl then stores the query item and its ItemCell, which every later refresh and click
 * reads. While the row is added it listens to the manager's OnTryBuyInvok and redraws its current
 * price when the reported id is its own.
 */
using System;
using UnityEngine;
using Albenor.Commons.Network;



/// <summary>
/// 公会拍卖物品
/// </summary>
public class UnionAuctionItem : ASUIItemBase
{
    UnityEngine.GameObject mGoods;
    UISprite mGoodsQuality;
    UIIcon mGoodsIcon;
    UILabel mGoodsLevel;
    UILabel mGoodsCount;
    UITexture mGoodsEffect;
    UISprite mChip;

    UILabel mGoodsName;
    UILabel mCurPrice;
    UnityEngine.GameObject mCurPriceBuyBtn;
    UILabel mCurPriceInfo;
    UILabel mMaxPrice;
	UISprite mCurPriceIcon;
	UISprite mMaxPriceIcon;
	UnityEngine.GameObject mMaxPriceBuyBtn;
    UILabel mLeftTime;
	/// <summary>
	/// Set in SetContentImpl; RefreshCurPrice, Update and both buy clicks read it, so content must
	/// be set first.
	/// </summary>
	ProtoBid.BidQueryItem mItem;
	ItemCell mItemCell;

    override public void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Goods":
                mGoods = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnGoodsClick;
                break;
            case "GoodsQuality":
                mGoodsQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "GoodsIcon":
                mGoodsIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "GoodLevel":
                mGoodsLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GoodEffect":
                mGoodsEffect = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "GoodsName":
                mGoodsName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GoodCount":
                mGoodsCount = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "CurPriceMine":
                mCurPriceInfo = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CurPriceBtn":
                mCurPriceBuyBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnTryBuyClick;
                break;
            case "CurPrice":
                mCurPrice = widget.widgetGo.GetComponent<UILabel>();
                mCurPriceIcon = widget.widgetGo.transform.Find("CurPriceIcon").GetComponent<UISprite>();
                break;
            case "MaxPrice":
                mMaxPrice = widget.widgetGo.GetComponent<UILabel>();
                mMaxPriceIcon = widget.widgetGo.transform.Find("MaxPriceIcon").GetComponent<UISprite>();
                break;
            case "MaxPriceBtn":
                mMaxPriceBuyBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnMustBuyClick;
                break;
            case "LeftTime":
                mLeftTime = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    override public void SetContentImpl(System.Object content)
    {
        if (null == content)
        {
            Debug.Log("item data is null");
            return;
        }
        try
        {
            // The ItemCell built from the wire item drives the icon, quality, name, count, level,
            // effect and chip flag below.
            mItem = content as ProtoBid.BidQueryItem;
            mItemCell = CommonTools.GetItemCell(mItem.item);

            mGoodsIcon.IconID = mItemCell.data.imageId;
            CommonTools.SetQuality(mGoodsQuality, mItemCell.data.qualityType);
            mGoodsName.text = mItemCell.data.name;
            mGoodsCount.text = mItemCell.count.ToString();
            CommonTools.SetGoodsLevel(mGoodsLevel, mItemCell);
            CommonTools.SetGoodsEffect(mGoodsEffect.gameObject, mItemCell.data.effectId);
            CommonTools.SetChipFlag(mChip, mItemCell);
            // The fixed price and both price icons use the token type of the manager's current
            // search response, which is shared by every row.
            mMaxPrice.text = mItem.fixPrice.ToString();
			CommonTools.SetTokenTypeSmallIcon(mMaxPriceIcon, UnionAuctionManager.GetInstance().SearchMsg.bidTokenType);
			RefreshCurPrice();
            // Called here so the countdown label is filled at once from the item's stamp.
            Update();
        }
        catch (Exception e)
        {
            // Any exception while filling hides the whole row; the exception text is shown as an
            // alert only when PublishSetting.Index is 0.
            gameObject.SetActive(false);
            if (ServerInfoHelper.GetInstance().PublishSetting.Index == 0)
            {
                AlertHelper.Text(e.ToString(), 3);
            }
        }
    }

    void RefreshCurPrice()
    {
		CommonTools.SetTokenTypeSmallIcon(mCurPriceIcon, UnionAuctionManager.GetInstance().SearchMsg.bidTokenType);
		mCurPrice.text = mItem.curPrice.ToString();
        // The bid button shows only when the player is not bidding and the cap is not reached;
        // otherwise an info label takes its place. reachBidPriceMax equal to 1 wins over bidding,
        // so bidding 1 with cap 1 shows string 1000674, while bidding 0 with a cap value other
        // than 0 or 1 leaves the label empty.
        if (mItem.bidding == 0 && mItem.reachBidPriceMax == 0)
        {
            mCurPriceBuyBtn.SetActive(true);
            mCurPriceInfo.gameObject.SetActive(false);
        }
        else
        {
            mCurPriceBuyBtn.SetActive(false);
            mCurPriceInfo.gameObject.SetActive(true);
            if (mItem.reachBidPriceMax == 1)
            {
                mCurPriceInfo.text = ManualLangCommon.GetString(1000674);
            }
            else if (mItem.bidding != 0)
            {
                mCurPriceInfo.text = ManualLangCommon.GetString(1000675);
            }
            else
            {
                mCurPriceInfo.text = string.Empty;
            }
        }
    }

	void RefreshItemByTryBuy (string id)
	{
		// Every row receives each notification, so the id check limits the refresh to the row
		// whose item changed.
		if(id == mItem.uniqueId){
			RefreshCurPrice ();
		}
	}

    void Update()
    {
        // remainTime is in milliseconds and curTime is the whole-second stamp set when the page
        // arrived, so the seconds left are remainTime/1000 minus the time elapsed since then,
        // rounded up. For remainTime 90000, curTime 100 and realtimeSinceStartup 130.4 that is
        // ceil(59.6) = 60. A value between -1 and 0 still rounds up to 0 and shows as a time; only
        // -1 or less shows string 95024.
        int time = Mathf.CeilToInt(mItem.remainTime / 1000.0f - (Time.realtimeSinceStartup - mItem.curTime));
        if (time >= 0)
        {
            mLeftTime.text = CommonTools.ConvertToHMS(time);
        }
        else
        {
            mLeftTime.text = ManualLangCommon.GetString(95024);
        }
    }

    override public void OnAdd()
    {
        base.OnAdd();
		// Subscribed here and removed in OnRemove; the pair must stay matched or a removed row
		// keeps receiving updates.
		UnionAuctionManager.GetInstance ().OnTryBuyInvok += RefreshItemByTryBuy;
    }

    override public void OnRemove()
    {
        base.OnRemove();
        UnionAuctionManager.GetInstance().OnTryBuyInvok -= RefreshItemByTryBuy;
    }

    /// <summary>
    /// 点击物品
    /// </summary>
    /// <param name="pObj"></param>
    void OnGoodsClick(UnityEngine.GameObject pObj)
    {
		TipsUtils.OpenTips (TipsSource.None,mItemCell);
    }

    /// <summary>
    /// 点击出价
    /// </summary>
    /// <param name="pObj"></param>
    void OnTryBuyClick(UnityEngine.GameObject pObj)
    {
        UnionAuctionBuyInfo info = new UnionAuctionBuyInfo();
        info.mTry = true;
        info.mItem = mItem;
        // mTry true marks a bid; OnMustBuyClick opens the same buy UI with the same item and mTry
        // false for the fixed-price purchase.
        SteinModuleManager.GetInstance().OpenUI(UnionAuctionManager.MODULE_ID, UnionAuctionManager.BUY_UI_ID, info);
    }

    /// <summary>
    /// 点击一口价
    /// </summary>
    /// <param name="pObj"></param>
    void OnMustBuyClick(UnityEngine.GameObject pObj)
    {
        UnionAuctionBuyInfo info = new UnionAuctionBuyInfo();
        info.mTry = false;
        info.mItem = mItem;
        SteinModuleManager.GetInstance().OpenUI(UnionAuctionManager.MODULE_ID, UnionAuctionManager.BUY_UI_ID, info);
    }
}
