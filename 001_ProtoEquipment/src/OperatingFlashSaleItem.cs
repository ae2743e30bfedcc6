/*
 * Shows one flash-sale goods entry. SetContentImpl reads a MarketShopGoodsItem and shows the
 * discount tag and old price only when rebate is non-zero. It writes the price with its token icon
 * and the remaining purchase count, and swaps the buy button for the gray one when none remain.
 * RefresGoods then draws the goods icon, count, quality, level and effect. ClickBuyGoodsBtn sends
 * request 2891 with the market id read from the opened OperatingFlashSale panel. ChangeGoodsItem
 * redraws the remaining count from new buy times.
 */
using System.Text;
using UnityEngine;
using Albenor.Commons.Network;


public class OperatingFlashSaleItem : ASUIItemBase
{
    ContainerWidget mContain;

	GameObject mBuyBtn;
	UILabel mOldPrice;
	UILabel mNewPrice;
	UILabel mCurrentlyHas;
	UILabel mBuyNum;
	UILabel mDiscountLabel;
	UILabel mGoodsNum;
	UILabel mGoodsLevel;
	UIIcon mGoodsIcon;
	UISprite mGoodsQuality;
	UISprite mGoodsChip;
	GameObject mGoodsEffect;
	GameObject mBuyGayBtn;

	ItemCell mCell;
	public ProtoMarket.MarketShopGoodsItem mGoodsItemInfo;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
			case "BuyBtn":
				mBuyBtn = widget.widgetGo;
				// The buy click is wired once here, when the widget is assembled, not in
				// SetContentImpl.
				UIEventListener.Get(mBuyBtn).onClick = ClickBuyGoodsBtn;
				break;

			case "OldPrice":
				mOldPrice = widget.widgetGo.GetComponent<UILabel>();
				break;

			case "NewPrice":
				mNewPrice = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "CurrentlyHas":
				mCurrentlyHas = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "BuyNum":
				mBuyNum = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "DiscountLabel":
				mDiscountLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Count":
				mGoodsNum = widget.widgetGo.GetComponent<UILabel>();
				break;

			case "level":
				mGoodsLevel = widget.widgetGo.GetComponent<UILabel>();
				break;

			case "ItemIcon":
				mGoodsIcon = widget.widgetGo.GetComponent<UIIcon>();
				break;

			case "quality_frameSprite":
				mGoodsQuality = widget.widgetGo.GetComponent<UISprite>();
				break;

			case "Chip":
				mGoodsChip = widget.widgetGo.GetComponent<UISprite>();
				break;

			case "EFFECT":
				mGoodsEffect = widget.widgetGo;
				break;

			case "BuyGayBtn":
				mBuyGayBtn = widget.widgetGo;
				// Hidden at assembly. SetContentImpl and ChangeGoodsItem show it only when no
				// purchases remain.
				NGUITools.SetActive(mBuyGayBtn, false);
				break;
		}
    }

	public override void SetContentImpl(object content)
	{
		_moduleId = 	XBModuleDefine.DefineOperating.MODULE_ID;
		mGoodsItemInfo = content as ProtoMarket.MarketShopGoodsItem;

		// Toggling the discount label's parent hides the whole tag when rebate is 0.
		NGUITools.SetActive(mDiscountLabel.parent.gameObject, mGoodsItemInfo.rebate == 0 ? false : true); 
		NGUITools.SetActive(mOldPrice.gameObject, mGoodsItemInfo.rebate == 0 ? false : true);
		mNewPrice.text = "[64A359]" + mGoodsItemInfo.consumeTokens.price;

		UISprite spr = mNewPrice.transform.Find("Icon").GetComponent<UISprite>();
		spr.spriteName = CommonTools.GetTokenTypeSmallIcon(mGoodsItemInfo.consumeTokens.tokenId);

		if(mGoodsItemInfo.rebate != 0)
		{
			// A language index above 1 shows 10 - rebate, so rebate 8 shows 2; index 0 or 1 shows
			// 8 itself.
			if(GameLangDataForm.sCurLanguageIndex > 1)
			{
				mDiscountLabel.text = string.Format(ManualLangCommon.GetString(825, false), 10 - mGoodsItemInfo.rebate);
			}
			else
			{
				mDiscountLabel.text = string.Format(ManualLangCommon.GetString(825, false), mGoodsItemInfo.rebate);
			}
			mOldPrice.text = "[64A359]" + mGoodsItemInfo.consumeTokens.primePrice;

			spr = mOldPrice.transform.Find("Icon").GetComponent<UISprite>();
			spr.spriteName = CommonTools.GetTokenTypeSmallIcon(mGoodsItemInfo.consumeTokens.tokenId);
		}
        
		// Remaining buys are maxTimes - buyedTimes. For example, 5 - 5 = 0 hides the buy button
		// and shows the gray one, and a negative result does the same.
		int num = mGoodsItemInfo.buyTimes.maxTimes - mGoodsItemInfo.buyTimes.buyedTimes;
		mBuyNum.text = string.Format(ManualLangCommon.GetString(50108, false), "[64A359]" + num);

		NGUITools.SetActive(mBuyBtn, num <= 0 ? false : true);
		NGUITools.SetActive(mBuyGayBtn, num <= 0 ? true : false);		

		RefresGoods();
	}

	public void RefresGoods()
	{
		// mCell is kept so OnClickGoods opens tips for the cell that is shown.
		mCell = CommonTools.GetItemCell(mGoodsItemInfo.goodsBaseItem);

		NGUITools.SetActive(mGoodsIcon.gameObject, true);
		mGoodsIcon.IconID = mCell.data.imageId;

		NGUITools.SetActive(mGoodsNum.gameObject, true);
		mGoodsNum.text = CommonTools.GetChineseAmount(mCell.count);

		NGUITools.SetActive(mGoodsQuality.gameObject, true);
		CommonTools.SetQuality(mGoodsQuality, mCell.data.qualityType);

		CommonTools.SetGoodsLevel(mGoodsLevel, mCell);

		CommonTools.SetGoodsEffect(mGoodsEffect, mCell.data.effectId);
	}

	public void ChangeGoodsItemNum()
	{
	}

	/// <summary>
	/// param is read as a ShopBuyTimesItem, and the remaining-count rule from SetContentImpl is
	/// applied again.
	/// </summary>
	public void ChangeGoodsItem(object param)
	{
		if(param == null) return;
		ProtoShop.ShopBuyTimesItem item = param as ProtoShop.ShopBuyTimesItem;
		int num = item.maxTimes - item.buyedTimes;
		mBuyNum.text = string.Format(ManualLangCommon.GetString(50108, false), "[64A359]" + num);

		NGUITools.SetActive(mBuyBtn, num <= 0 ? false : true);
		NGUITools.SetActive(mBuyGayBtn, num <= 0 ? true : false);
	}

	public void OnClickGoods()
	{
		TipsUtils.OpenTips(TipsSource.None, mCell);
	}

	void ClickBuyGoodsBtn(GameObject obj)
	{
		ProtoMarket.C2891_MarketShopBuyReqMessage msg = new ProtoMarket.C2891_MarketShopBuyReqMessage();
		// The OperatingFlashSale panel must be open here, because the cast result is used directly
		// for mMarketID.
		msg.marketId = (OwnerModule.GetOpennedUi(XBModuleDefine.DefineOperating.UI_FLASHhSALE) as OperatingFlashSale).mMarketID;
		msg.itemId = mGoodsItemInfo.itemId;
		
		Notification notification = GameServerHelper.GetInstance().GetMessage(2891);
        notification.SetData<ProtoMarket.C2891_MarketShopBuyReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
	}
}
