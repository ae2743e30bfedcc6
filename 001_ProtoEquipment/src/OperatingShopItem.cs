/*
 * Renders one market exchange entry in a list and sends its purchase request. OnPostWidgetAssemble
 * stores widget references by GameObject name. SetContentImpl then fills them from a
 * MarketExchangeItem: the first obtained item cell supplies the name, icon, quality, count, level,
 * effect and chip flag, the first consume token supplies the price, and timesLimit supplies the
 * times label. OnClickBuy sends message 2819 with mOperatingID and the stored mExchangeID, and
 * PlayBuy later redraws only the times label from a TimesLimitItem. SetContentImpl must run before
 * OnClickGoods or OnClickBuy, since they read mCell and mExchangeID.
 */
using System.Collections.Generic;
using UnityEngine;

public class OperatingShopItem : ASUIItemBase
{
	/// <summary>
	/// Runs once per child widget and ignores names that match no case, so a widget missing from
	/// the prefab leaves its field null.
	/// </summary>
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		switch (name)
		{
		case "NAME":
			this.mName = (widget as SUILableWidget).lable;
			break;
		case "PRICE":
			this.mPrice = (widget as SUILableWidget).lable;
			break;
		case "PRICE_ICON":
			this.mPriceIcon = (widget as SUISpriteWidget).sprite;
			break;
		case "GET_BTN":
			this.mBuyBtn = (widget as SUIButtonWidget).button;
			break;
		case "GOODS":
			this.mGoods = (widget as SUIButtonWidget).button;
			break;
		case "TIMES":
			this.mTimes = (widget as SUILableWidget).lable;
			break;
		case "LEVEL":
			this.mLevel = (widget as SUILableWidget).lable;
			break;
		case "EFFECT":
			this.mEffect = widget.widgetGo;
			break;
		case "Chip":
			this.mChip = (widget as SUISpriteWidget).sprite;
			break;
		}
	}

	/// <summary>
	/// Expects at least one item cell from obtain and at least one token in consume, because both
	/// are read at index 0.
	/// </summary>
	public override void SetContentImpl(object content)
	{
		ProtoMarket.MarketExchangeItem marketExchangeItem = content as ProtoMarket.MarketExchangeItem;
		this.mExchangeID = marketExchangeItem.exchangeId;
		List<ItemCell> itemCell = CommonTools.GetItemCell(marketExchangeItem.obtain, true);
		this.mCell = itemCell[0];
		this.mName.text = this.mCell.data.name;
		UIIcon icon = this.mGoods.transform.Find("ICON").GetComponent<UIIcon>();
		icon.IconID = this.mCell.data.imageId;
		UISprite qualitySprite = this.mGoods.transform.Find("QUALITY").GetComponent<UISprite>();
		CommonTools.SetQuality(qualitySprite, this.mCell.data.qualityType);
		UILabel numLabel = this.mGoods.transform.Find("NUM").GetComponent<UILabel>();
		// A count of 0 or 1 leaves the number label empty, so only stacks of 2 or more show a
		// number; for example, a count of 5 shows "5".
		numLabel.text = ((this.mCell.count <= 1) ? string.Empty : this.mCell.count.ToString());
		CommonTools.SetGoodsLevel(this.mLevel, this.mCell);
		CommonTools.SetGoodsEffect(this.mEffect, this.mCell.data.effectId);
		CommonTools.SetChipFlag(this.mChip, this.mCell);
		ProtoCommon.TokenTypeValueItem tokenTypeValueItem = marketExchangeItem.consume.tokens[0];
		CommonTools.SetTokenTypeSmallIcon(this.mPriceIcon, tokenTypeValueItem.type);
		this.mPrice.text = tokenTypeValueItem.num.ToString();
		// A positive currentTimes shows the remaining count in white, and scopeType 1 picks a
		// different format string than every other scope. A value of zero or less shows fixed text
		// in red with no number.
		if (marketExchangeItem.timesLimit.currentTimes > 0)
		{
			this.mTimes.color = Color.white;
			if (marketExchangeItem.timesLimit.scopeType == 1)
			{
				this.mTimes.text = string.Format(ManualLangCommon.GetString(0x2F7, false), marketExchangeItem.timesLimit.currentTimes);
			}
			else
			{
				this.mTimes.text = string.Format(ManualLangCommon.GetString(460, false), marketExchangeItem.timesLimit.currentTimes);
			}
		}
		else
		{
			this.mTimes.color = Color.red;
			this.mTimes.text = ManualLangCommon.GetString(461, false);
		}
	}

	/// <summary>
	/// Only sends the request; the updated limit comes back through PlayBuy.
	/// </summary>
	public void OnClickBuy()
	{
		ProtoMarket.C2819_MarketExchangeReqMessage c2819_MarketExchangeReqMessage = new ProtoMarket.C2819_MarketExchangeReqMessage();
		c2819_MarketExchangeReqMessage.marketId = this.mOperatingID;
		c2819_MarketExchangeReqMessage.exchangeId = this.mExchangeID;
		global::Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(2819);
		message.SetData(c2819_MarketExchangeReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	public void OnClickGoods()
	{
		TipsUtils.OpenTips(TipsSource.None, this.mCell);
	}

	/// <summary>
	/// Repeats the times-label rules of SetContentImpl for an updated limit. A null param leaves
	/// the label as it was.
	/// </summary>
	public void PlayBuy(object param)
	{
		if (param == null)
		{
			return;
		}
		ProtoCommon.TimesLimitItem timesLimitItem = param as ProtoCommon.TimesLimitItem;
		if (timesLimitItem.currentTimes > 0)
		{
			this.mTimes.color = Color.white;
			if (timesLimitItem.scopeType == 1)
			{
				this.mTimes.text = string.Format(ManualLangCommon.GetString(0x2F7, false), timesLimitItem.currentTimes);
			}
			else
			{
				this.mTimes.text = string.Format(ManualLangCommon.GetString(460, false), timesLimitItem.currentTimes);
			}
		}
		else
		{
			this.mTimes.color = Color.red;
			this.mTimes.text = ManualLangCommon.GetString(461, false);
		}
	}

	private UIButton mBuyBtn;

	private UIButton mGoods;

	private UILabel mName;

	private UILabel mPrice;

	private UISprite mPriceIcon;

	private UILabel mTimes;

	private UILabel mLevel;

	private GameObject mEffect;

	private UISprite mChip;

	/// <summary>
	/// Set by SetContentImpl and read by OnClickGoods to open the item tips.
	/// </summary>
	public ItemCell mCell;

	public int mExchangeID;

	/// <summary>
	/// Sent as marketId by OnClickBuy; nothing in this class assigns it.
	/// </summary>
	public int mOperatingID;
}
