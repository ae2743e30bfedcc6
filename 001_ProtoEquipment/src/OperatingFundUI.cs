/*
 * Runs the fund panel. OnStart keeps the 2816 fund detail response, ManualAssembleUI sets FundItem
 * as the row prefab, and OnOpenComplete sets the buy button from fundStatus and fills one FundItem
 * per fund entry. It then splits the rows' Token money into received and outstanding totals and
 * gives each row the market id. OnClickBuy sends either request 2805 or 2905, chosen by the charge
 * code's product type. RefreshBuySuccess locks the buy button, and RefreshGetted marks a row
 * received and moves its money between the two totals.
 */
using System;
using System.Linq;
using System.Text;

using UnityEngine;
using Albenor.Commons.Network;

public class OperatingFundUI : ASteinUIBase
{
	ContainerWidget mContain;

	UIButton mBuyBtn;
	UISprite mBuySpr;
	UILabel mBuyLabel;

	GameObject mRechargeBtn;
	UISprite mPriceIcon;
	UILabel mPrice;

	UILabel mLevelLimit;
	UILabel mProgress;

	UISprite mTokenTypeIcon;
	UILabel mTotalLabel;

	UISprite mTokenTypeIcon2;
	UILabel mMoneyLabel;

	UILabel mPriceLabel;

	ProtoMarket.C2816_MarketFundDetailRespMessage mMsg2816;

	/// <summary>
	/// mTotal holds the Token money of rows not yet received and mMoney that of received rows.
	/// mMoneyType comes from the last row read and sets both icons in RefreshGetMoney.
	/// </summary>
	int mTotal;
	int mMoney;
	int mMoneyType;

	public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
			case "CONTAIN":
                mContain = widget as ContainerWidget;
                break;

			case "BUY_BTN":
				mBuyBtn = widget.widgetGo.GetComponent<UIButton>();
				mBuySpr = widget.widgetGo.GetComponent<UISprite>();
				mBuyLabel = mBuyBtn.transform.Find("Label").GetComponent<UILabel>(); 
				break;

			case "RECHARGE_BTN":
				mRechargeBtn = widget.widgetGo;
				mRechargeBtn.SetActive(false);
				break;

			case "PriceIcon":
				mPriceIcon = widget.widgetGo.GetComponent<UISprite>();
				mPriceIcon.gameObject.SetActive(false);
				break;

			case "Price":
				mPrice = widget.widgetGo.GetComponent<UILabel>();
				break;

			case "LevelLimit":
				mLevelLimit = widget.widgetGo.GetComponent<UILabel>();
				break;

			case "Progress":
				mProgress = widget.widgetGo.GetComponent<UILabel>();
				break;

			case "TokenType":
				mTokenTypeIcon = widget.widgetGo.GetComponent<UISprite>();
				break;

			case "Total":
				mTotalLabel = widget.widgetGo.GetComponent<UILabel>();
				break;

			case "TokenType2":
				mTokenTypeIcon2 = widget.widgetGo.GetComponent<UISprite>();
				break;

			case "Money":
				mMoneyLabel = widget.widgetGo.GetComponent<UILabel>();
				break;

			case "PriceLabel":
				mPriceLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
        }
    }

	public override string DefaultLayer
    {
		get{ return "main"; }
	}

	public override string Displayer
	{
		get { return "Main"; }
	}

	public override void OnStart(object param = null)
	{
		mMsg2816 = param as ProtoMarket.C2816_MarketFundDetailRespMessage;
	}

	public override void OnStop (object param = null)
	{
		// Rows are cleared on stop, and OnOpenComplete fills them again.
		mContain.container.Clear();
	}

	public int ParentUIIndex
	{
		get
		{
			if(mMsg2816 == null || mMsg2816.baseItem == null) 
				return XBModuleDefine.DefineOperating.UI_MAIN;

			switch(mMsg2816.baseItem.panelType)
			{
				case 0:
					return XBModuleDefine.DefineOperating.UI_MAIN;

				case 2:
					return 0;

				case 3:
					return XBModuleDefine.DefineOperating.UI_LIMIT_MAIN;

				case 4:
					return XBModuleDefine.DefineOperating.UI_MONTH_CARD;

				case 5:
					return XBModuleDefine.DefineOperating.UI_FRIEND_RECSLL;
				default:
					return XBModuleDefine.DefineOperating.UI_LIMIT_MAIN;
			}
		}
	}

	/// <summary>
    /// BackBg index
    /// </summary>
    public override int[] BackBgUI
    {
        get
        {
            return new int[] { XBModuleDefine.DefineOperating.MODULE_ID, ParentUIIndex};
        }
    }

	public override void OnOpenBegin()
	{
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();

		FundItem item = base.Module.LoadGameObject("OPERATING_FUND_ITEM").EnsureComponent<FundItem>();
		mContain.SetPrefab (item);
	}

	public override void OnOpenComplete()
	{
        base.OnOpenComplete();

		// fundStatus 0 enables the buy button. Any other value goes through RefreshBuySuccess,
		// which also sets fundStatus to 1.
		if(mMsg2816.fundStatus == 0)
		{
			mBuyBtn.enabled = true;
			ColorUtils.GraySprite(mBuySpr, false);
			mBuyLabel.text = ManualLangCommon.GetString(12100, false);
		}
		else
		{
			RefreshBuySuccess();
		}

		mContain.SetContents(mMsg2816.fundList.ToArray());
		mContain.container.Reposition();

		mTotal = 0;
		mMoney = 0;
		// Reads the mMoney and mFund that each FundItem sets in its SetContentImpl, so it must
		// follow SetContents. For example, rows of 100 with status 2 plus 50 and 30 otherwise give
		// mMoney 100 and mTotal 80.
		for(int i = 0; i < mContain.container.Count; i ++)
		{
			FundItem item = mContain.container.GetItem(i) as FundItem;
			mMoneyType = item.mMoneyType;
			if(item.mFund.status == 2)
			{
				mMoney += item.mMoney;
			}
			else
			{
				mTotal += item.mMoney;
			}
		}

		RefreshGetMoney();

		mProgress.text = mMsg2816.baseItem.desc;

		// This is the only place rows get mOperatingID, which FundItem.OnClickGet sends as
		// marketId.
		for(int i = 0; i < mContain.container.Count; i ++)
		{
			FundItem item = mContain.container.GetItem(i) as FundItem;
			item.mOperatingID = mMsg2816.baseItem.marketId;
		}

		if(mPriceLabel != null)
		{
			mPriceLabel.text = string.Empty;
		}
    }

	public void OnClickBuy()
	{
		// A null chargeCode, or a productType other than 1, 2 or 3, sends nothing.
		if(mMsg2816.chargeCode != null)
		{
			if(mMsg2816.chargeCode.productType == 1 || mMsg2816.chargeCode.productType == 2)
			{
				ProtoCharge.C2805_ChargePrepBuyGoodsReqMessage msg = new ProtoCharge.C2805_ChargePrepBuyGoodsReqMessage ();
				msg.requestCode = mMsg2816.chargeCode;

				Notification notify = GameServerHelper.GetInstance ().GetMessage (
					               2805);
				notify.SetData<ProtoCharge.C2805_ChargePrepBuyGoodsReqMessage> (msg);
				GameServerHelper.GetInstance ().SendMessage (notify);

				// After the 2805 request the operating module is called with CLOSE_UI and UI_MAIN
				// is closed; the 2905 branch leaves the panels open.
				SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
				SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN, null);
			}
			else if(mMsg2816.chargeCode.productType == 3)
			{
				ProtoMarket.C2905_MarketConsumeReqMessage msg = new ProtoMarket.C2905_MarketConsumeReqMessage();
				msg.marketId = mMsg2816.baseItem.marketId;
				msg.requestCode = mMsg2816.chargeCode.requestCode;
				
				Notification notify = GameServerHelper.GetInstance().GetMessage(2905);
				notify.SetData<ProtoMarket.C2905_MarketConsumeReqMessage>(msg);
				GameServerHelper.GetInstance().SendMessage(notify);
			}
		}
	
	}

	public void OnClickRecharge()
	{
		ProtoCharge.C2801_ChargeMoneyListReqMessage msg = new ProtoCharge.C2801_ChargeMoneyListReqMessage();
		
		Notification notify = GameServerHelper.GetInstance().GetMessage(2801);
		notify.SetData<ProtoCharge.C2801_ChargeMoneyListReqMessage>(msg);
		GameServerHelper.GetInstance().SendMessage(notify);

		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN, null);
	}

	/// <summary>
	/// fundStatus is set to 1 so that the stored response matches the locked button.
	/// </summary>
	public void RefreshBuySuccess()
	{
		mMsg2816.fundStatus = 1;
		mBuyBtn.enabled = false;
		ColorUtils.GraySprite(mBuySpr, true);
		mBuyLabel.text = ManualLangCommon.GetString(67012, false);
	}

	public void RefreshGetted(object param)
	{
		if(param == null) return;
		ProtoMarket.C2817_MarketFundReceiveRespMessage item = param as ProtoMarket.C2817_MarketFundReceiveRespMessage;
		// Responses for another market are ignored. The row is matched by fund level, and only the
		// first match is updated.
		if(mMsg2816.baseItem.marketId != item.marketId) return;

		for(int i = 0; i < mContain.container.Count; i ++)
		{
			FundItem fi = mContain.container.GetItem(i) as FundItem;
			if(fi.mFund.level != item.level) continue;
		
			fi.PlayGetted();
			mMoney += fi.mMoney;
			// Moves the row's money from outstanding to received. For example, mTotal 80 and
			// mMoney 100 with a 50 row become 30 and 150.
			mTotal -= fi.mMoney;

			RefreshGetMoney();
			break;
		}
	}

	/// <summary>
	/// Both icons use the single mMoneyType, and both totals are written as plain integers.
	/// </summary>
	void RefreshGetMoney()
	{
		mTokenTypeIcon.spriteName = CommonTools.GetTokenTypeSmallIcon(mMoneyType);
		mTotalLabel.text = string.Format("{0}", mTotal);

		mTokenTypeIcon2.spriteName = CommonTools.GetTokenTypeSmallIcon(mMoneyType);
		mMoneyLabel.text =  string.Format("{0}", mMoney);
	}
}
