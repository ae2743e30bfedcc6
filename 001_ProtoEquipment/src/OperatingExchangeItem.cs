/*
 * Shows one exchange offer. SetContentImpl turns the offer's obtain list into product cells and
 * its consume list into up to three material cells, and fills one slot button per cell through
 * RefreshGoods. It shows the plus signs between used material slots and writes the remaining-times
 * label. The click handlers open item tips for the cell behind each slot, and OnClickGet sends
 * request 2819 with mOperatingID and the exchange id. PlayExchange rewrites only the times label
 * from a TimesLimitItem, with the same color and format rules as SetContentImpl.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using UnityEngine;
using Albenor.Commons.Network;

public class OperatingExchangeItem : ASUIItemBase
{
	UIButton mExchargeBtn;
	UIButton mMartialBtn;
	UIButton mMartial2Btn;
	UIButton mMartial3Btn;
	UIButton mProductBtn;

	UISprite mAdd;
	UISprite mAdd2;

	UILabel mTimes;

	public int mOperatingID;
	public ProtoMarket.MarketExchangeItem mExchange;

	/// <summary>
	/// Kept from SetContentImpl so the click handlers open tips for the same cells that are shown.
	/// </summary>
	List<ItemCell> mProducts;
	List<ItemCell> mMartials;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
			case "GET_BTN": mExchargeBtn = (widget as SUIButtonWidget).button; break;
			case "MATRIAL1": mMartialBtn = (widget as SUIButtonWidget).button; break;
			case "MATRIAL2": mMartial2Btn = (widget as SUIButtonWidget).button; break;
			case "MATRIAL3": mMartial3Btn = (widget as SUIButtonWidget).button; break;
			case "PRODUCT": mProductBtn = (widget as SUIButtonWidget).button; break;
			case "ADD1": mAdd = (widget as SUISpriteWidget).sprite; break;
			case "ADD2": mAdd2 = (widget as SUISpriteWidget).sprite; break;
			case "TIMES": mTimes = (widget as SUILableWidget).lable;break;
        }
    }



	public override void SetContentImpl(object content)
	{
		mExchange = content as ProtoMarket.MarketExchangeItem;

		mProducts = CommonTools.GetItemCell(mExchange.obtain, true);
		// Only the first obtained cell is shown; an obtain list that yields no cells would throw
		// here.
		RefreshGoods(mProductBtn, mProducts[0]);

		mMartials = CommonTools.GetItemCell(mExchange.consume, true);
		// Counts 1 to 3 pick how many material slots and plus signs show. Any other count changes
		// none of them, so they keep their previous state.
		switch(mMartials.Count)
		{
			case 1:
				RefreshGoods(mMartialBtn, mMartials[0]);
				NGUITools.SetActive(mMartial2Btn.gameObject, false);
				NGUITools.SetActive(mMartial3Btn.gameObject, false);
				NGUITools.SetActive(mAdd.gameObject, false);
				NGUITools.SetActive(mAdd2.gameObject, false);
				break;
			case 2:
				RefreshGoods(mMartialBtn, mMartials[0]);
				RefreshGoods(mMartial2Btn, mMartials[1]);
			    NGUITools.SetActive(mMartial3Btn.gameObject, false);
				NGUITools.SetActive(mAdd.gameObject, true);
				NGUITools.SetActive(mAdd2.gameObject, false);
				break;
			case 3:
				RefreshGoods(mMartialBtn, mMartials[0]);
				RefreshGoods(mMartial2Btn, mMartials[1]);
				RefreshGoods(mMartial3Btn, mMartials[2]);
				NGUITools.SetActive(mAdd.gameObject, true);
				NGUITools.SetActive(mAdd2.gameObject, true);
				break;
		}

		// Without a times limit the label is hidden and the method ends. Otherwise the label turns
		// red when currentTimes is 0 or less.
		if(mExchange.timesLimit == null) 
		{
			NGUITools.SetActive(mTimes.gameObject, false);
			return;
		}

		NGUITools.SetActive(mTimes.gameObject, true);
		mTimes.color = mExchange.timesLimit.currentTimes > 0 ? Color.white : Color.red;

		// scopeType 1 puts localized string 758 before the count; for example, current 2 of max 5
		// gives that prefix followed by "2/5". Any other scope shows just "2/5".
		if(mExchange.timesLimit.scopeType == 1)
		{
			mTimes.text = string.Format(ManualLangCommon.GetString(758, false) + "{0}/{1}",mExchange.timesLimit.currentTimes, mExchange.timesLimit.maxTimes);
		}
		else
		{
			mTimes.text = string.Format("{0}/{1}",mExchange.timesLimit.currentTimes, mExchange.timesLimit.maxTimes);
		}
	}

	/// <summary>
	/// Fills one slot by finding its children ICON, QUALITY, NUM, LEVEL, EFFECT and Chip by name
	/// and showing the button. A null button or cell leaves the slot untouched.
	/// </summary>
	void RefreshGoods(UIButton panel, ItemCell cell)
	{
		if(panel == null || cell == null) return;
		
		NGUITools.SetActive(panel.gameObject, true);

		UIIcon icon = panel.transform.Find("ICON").GetComponent<UIIcon>();
		icon.IconID = cell.data.imageId;
        
		UISprite quality = panel.transform.Find("QUALITY").GetComponent<UISprite>();
		CommonTools.SetQuality(quality, cell.data.qualityType);

		UILabel num = panel.transform.Find("NUM").GetComponent<UILabel>();
		// Counts of 1 or less leave the number blank, so a single item shows no "1".
		num.text = cell.count > 1 ? cell.count.ToString() : string.Empty;

		UILabel level = panel.transform.Find("LEVEL").GetComponent<UILabel>();
		CommonTools.SetGoodsLevel(level, cell);

		GameObject effect = panel.transform.Find("EFFECT").gameObject;
		CommonTools.SetGoodsEffect(effect, cell.data.effectId);

		UISprite Chip = panel.transform.Find("Chip").GetComponent<UISprite>();
		CommonTools.SetChipFlag(Chip, cell);
	}

	//------------------------------------------------------------------------------------
	public void OnClickGet()
	{
		ProtoMarket.C2819_MarketExchangeReqMessage msg = new ProtoMarket.C2819_MarketExchangeReqMessage();
		msg.marketId = mOperatingID;
		msg.exchangeId = mExchange.exchangeId;

		Notification notify = GameServerHelper.GetInstance().GetMessage(2819);
	    notify.SetData<ProtoMarket.C2819_MarketExchangeReqMessage>(msg);
	    GameServerHelper.GetInstance().SendMessage(notify);
	}

	public void OnClickGoods()
	{
		// Each tips handler checks the list length, so a slot with no cell behind it opens
		// nothing.
		if(mMartials == null || mMartials.Count <= 0) return;
		TipsUtils.OpenTips(TipsSource.None, mMartials[0]);
	}

	public void OnClickGoods2()
	{
		if(mMartials == null || mMartials.Count <= 1) return;
		TipsUtils.OpenTips(TipsSource.None, mMartials[1]);
	}

	public void OnClickGoods3()
	{
		if(mMartials == null || mMartials.Count <= 2) return;
		TipsUtils.OpenTips(TipsSource.None, mMartials[2]);
	}

	public void OnClickProduct()
	{
		if(mProducts == null || mProducts.Count <= 0) return;
		TipsUtils.OpenTips(TipsSource.None, mProducts[0]);
	}

	/// <summary>
	/// A null param hides the label, as a missing timesLimit does in SetContentImpl. Otherwise the
	/// same color and scopeType rules apply to the given limit.
	/// </summary>
	public void PlayExchange(object param)
	{
		if(param == null) 
		{
			NGUITools.SetActive(mTimes.gameObject, false);
			return;
		}
		ProtoCommon.TimesLimitItem limit = param as ProtoCommon.TimesLimitItem;
		
		NGUITools.SetActive(mTimes.gameObject, true);
		mTimes.color = limit.currentTimes > 0 ? Color.white : Color.red;

		if(limit.scopeType == 1)
		{
			mTimes.text = string.Format(ManualLangCommon.GetString(758, false) + "{0}/{1}",limit.currentTimes, limit.maxTimes);
		}
		else
		{
			mTimes.text = string.Format("{0}/{1}",limit.currentTimes, limit.maxTimes);
		}
	}
}
