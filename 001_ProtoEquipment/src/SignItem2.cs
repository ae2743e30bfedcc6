/*
 * Draws one day of the login reward list and sends its claim request. SetContentImpl takes a
 * MarketLoginTotalItem, shows its first reward item cell, and sets the reach and claimed markers
 * from recvStatus. OnClickGet either raises item event 1 for tips or, when the day is claimable,
 * raises event 0 and sends message 2861 with the market id of the open OperatingSign2UI and this
 * day. PlayGetted switches the entry to claimed once the reply arrives, and mBg is the selection
 * toggle the list panel turns on.
 */
using System;
using System.Collections.Generic;
using Albenor.Commons.Bundles;
using UnityEngine;

public class SignItem2 : ASUIItemBase
{
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		switch (name)
		{
		case "LabelDay":
			this.mDay = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "LabelReach":
			this.mGet = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "LabelFinish":
			this.mGetted = widget.widgetGo;
			break;
		case "ICON":
			this.mGoodsIcon = widget.widgetGo.GetComponent<UIIcon>();
			break;
		case "QUALITY":
			this.mGoodsQuality = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "LEVEL":
			this.mGoodsLevel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "COUNT":
			this.mGoodsNum = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "BIND":
			this.mGoodsBind = widget.widgetGo;
			break;
		case "EFFECT":
			this.mGoodsEffect = widget.widgetGo;
			break;
		case "Sprite":
			this.mBg = widget.widgetGo.GetComponent<UIToggle>();
			break;
		case "Chip":
			this.mChip = widget.widgetGo.GetComponent<UISprite>();
			break;
		}
	}

	/// <summary>
	/// mTarget is stored before the item cell check, so an entry with no reward cells still carries
	/// its data for clicks, while its widgets keep their previous content.
	/// </summary>
	public override void SetContentImpl(object content)
	{
		this.mTarget = (content as ProtoMarket.MarketLoginTotalItem);
		List<ItemCell> itemCell = CommonTools.GetItemCell(this.mTarget.rewardItem, true);
		if (itemCell == null || itemCell.Count <= 0)
		{
			return;
		}
		this.mCell = itemCell[0];
		this.mGoodsIcon.IconID = this.mCell.data.imageId;
		this.mGoodsNum.text = CommonTools.GetChineseAmount(this.mCell.count);
		this.mGoodsBind.SetActive(this.mCell.data.bindType == 1);
		CommonTools.SetQuality(this.mGoodsQuality, this.mCell.data.qualityType);
		CommonTools.SetGoodsLevel(this.mGoodsLevel, this.mCell);
		CommonTools.SetChipFlag(this.mChip, this.mCell);
		// Status 0 hides both markers, 1 shows the reach label, and 2 shows the claimed marker;
		// any other value leaves the markers as they were. The day text is one-based in every
		// listed case.
		switch (this.mTarget.recvStatus)
		{
		case 0:
			this.mGet.gameObject.SetActive(false);
			this.mDay.text = string.Format(ManualLangCommon.GetString(0x301, false), this.id + 1);
			this.mGetted.gameObject.SetActive(false);
			break;
		case 1:
			this.mGet.gameObject.SetActive(true);
			this.mGet.text = ManualLangCommon.GetString(1000637, false);
			this.mDay.text = string.Format(ManualLangCommon.GetString(0x301, false), this.id + 1);
			this.mGetted.gameObject.SetActive(false);
			break;
		case 2:
			this.mGet.gameObject.SetActive(false);
			this.mDay.text = string.Format(ManualLangCommon.GetString(0x301, false), this.id + 1);
			this.mGetted.gameObject.SetActive(true);
			break;
		}
		// Each refill clears the selection toggle; the list panel sets it again for the chosen
		// day.
		this.mBg.Set(false);
	}

	/// <summary>
	/// Only status 1 sends a claim. Any other status raises event 1, which the list panel turns
	/// into item tips.
	/// </summary>
	public void OnClickGet()
	{
		if (this.mTarget.recvStatus != 1)
		{
			base.InvokeItemEvent(1);
			return;
		}
		base.InvokeItemEvent(0);
		// Looks up the UI open at index 15 of the operating module, so OperatingSign2UI must be
		// open there with its detail message set.
		OperatingSign2UI operatingSign2UI = SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineOperating.MODULE_ID).GetOpennedUi(15) as OperatingSign2UI;
		int marketId = operatingSign2UI.mMsg2860.baseItem.marketId;
		ProtoMarket.C2861_MarketLoginTotalReceiveReqMessage c2861_MarketLoginTotalReceiveReqMessage = new ProtoMarket.C2861_MarketLoginTotalReceiveReqMessage();
		c2861_MarketLoginTotalReceiveReqMessage.marketId = marketId;
		c2861_MarketLoginTotalReceiveReqMessage.day = this.mTarget.day;
		global::Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(2861);
		message.SetData(c2861_MarketLoginTotalReceiveReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	/// <summary>
	/// Sets recvStatus to 2 locally, so later clicks on this entry raise tips instead of claiming
	/// again.
	/// </summary>
	public void PlayGetted()
	{
		this.mTarget.recvStatus = 2;
		this.mGet.gameObject.SetActive(false);
		this.mDay.text = string.Format(ManualLangCommon.GetString(0x301, false), this.id + 1);
		this.mGetted.gameObject.SetActive(true);
	}

	private UILabel mDay;

	private UILabel mGet;

	private GameObject mGetted;

	private UIIcon mGoodsIcon;

	private UISprite mGoodsQuality;

	private UILabel mGoodsLevel;

	private UILabel mGoodsNum;

	private GameObject mGoodsBind;

	private GameObject mGoodsEffect;

	public UIToggle mBg;

	private UISprite mChip;

	public ProtoMarket.MarketLoginTotalItem mTarget;

	private ItemCell mCell;
}
