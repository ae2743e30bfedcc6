/*
 * Shows a confirmation popup for buying one auction item, either as a bid or at the fixed price.
 * OnPostWidgetAssemble caches the widgets by their GameObject names and wires the buy and cancel
 * buttons. OnStart then fills those widgets from a UnionAuctionBuyInfo, so the widgets must be
 * assembled before OnStart runs. The mTry flag in that info decides both the price shown and the
 * request that OnBuyClick sends as message 352. The popup then closes itself.
 */
using UnityEngine;

public class UnionAuctionBuyAssert : ASteinUIBase
{
	private UISprite mQuality;

	private UILabel mPrice;

	private UISprite mPriceIcon;

	private GameObject mBuyBtn;

	private GameObject mCancleBtn;

	private UIIcon mIcon;

	private GameObject mBgBtn;

	private UILabel mCount;

	private UILabel mLevel;

	private UITexture mEffect;

	private UISprite mChip;

	private UILabel mName;

	private UILabel mInfo;

	/// <summary>
	/// Set in OnStart and read again in OnBuyClick. Its mTry flag keeps the price shown and the
	/// price offered in step.
	/// </summary>
	private UnionAuctionBuyInfo mBuyInfo;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "quality_frameSprite":
			mQuality = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "TotalPriceLabel":
			mPrice = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "TotalCoinSprite":
			mPriceIcon = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "BuyButton":
			mBuyBtn = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = OnBuyClick;
			break;
		case "CancelButton":
			mCancleBtn = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
			break;
		case "GoodIcoSprite":
			mIcon = widget.widgetGo.GetComponent<UIIcon>();
			break;
		case "BgMask":
			break;
		case "GoodLevel":
			mLevel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "GoodCount":
			mCount = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "GoodEffect":
			mEffect = widget.widgetGo.GetComponent<UITexture>();
			break;
		case "Chip":
			mChip = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "GoodName":
			mName = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "SureBuyLab":
			mInfo = widget.widgetGo.GetComponent<UILabel>();
			break;
		}
	}

	public override void OnStart(object param = null)
	{
		// The `as` cast gives null for any other param type, and the next line then fails when it
		// reads mItem.
		mBuyInfo = (param as UnionAuctionBuyInfo);
		ItemCell itemCell = CommonTools.GetItemCell(mBuyInfo.mItem.item);
		CommonTools.SetQuality(mQuality, itemCell.data.qualityType);
		mIcon.IconID = itemCell.data.imageId;
		CommonTools.SetGoodsLevel(mLevel, itemCell);
		CommonTools.SetGoodsEffect(mEffect.gameObject, itemCell.data.effectId);
		// The price icon comes from the token type of the manager's current search message, not
		// from the item itself.
		CommonTools.SetTokenTypeSmallIcon(mPriceIcon, UnionAuctionManager.GetInstance().SearchMsg.bidTokenType);
		// If mTry is true, a bidPrice of 500 shows "500". If it is false, fixPrice is shown
		// instead.
		mPrice.text = (mBuyInfo.mTry ? mBuyInfo.mItem.bidPrice : mBuyInfo.mItem.fixPrice).ToString();
		mCount.text = itemCell.count.ToString();
		mName.text = itemCell.data.name;
		CommonTools.SetChipFlag(mChip, itemCell);
		// One of two localized strings is chosen by mTry, so the prompt matches the kind of
		// purchase.
		mInfo.text = ((!mBuyInfo.mTry) ? ManualLangCommon.GetString(1000673) : ManualLangCommon.GetString(1000672));
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
	}

	public override string DefaultLayer => "main";

	public override string Displayer => "Main";

	public override UIAnimatorType OpenAnim => UIAnimatorType.Fade;

	public override void OnStop(object param = null)
	{
	}

	public void OnCloseClick(GameObject pObj)
	{
		SelfClose();
	}

	public void OnBuyClick(GameObject pObj)
	{
		// Both branches build the same message 352 for the item's uniqueId. They differ only in
		// type and price: type 1 is sent with bidPrice and type 2 with fixPrice. The price offered
		// is the same one shown in mPrice.
		if (mBuyInfo.mTry)
		{
			ProtoBid.C0352_BidBidReqMessage c0352_BidBidReqMessage = new ProtoBid.C0352_BidBidReqMessage();
			Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(352);
			c0352_BidBidReqMessage.type = 1;
			c0352_BidBidReqMessage.uniqueId = mBuyInfo.mItem.uniqueId;
			c0352_BidBidReqMessage.offerPrice = mBuyInfo.mItem.bidPrice;
			notification.SetData(c0352_BidBidReqMessage);
			GameServerHelper.GetInstance().SendMessage(notification);
		}
		else
		{
			ProtoBid.C0352_BidBidReqMessage c0352_BidBidReqMessage2 = new ProtoBid.C0352_BidBidReqMessage();
			Albenor.Commons.Network.Notification notification2 = GameServerHelper.GetInstance().GetMessage(352);
			c0352_BidBidReqMessage2.uniqueId = mBuyInfo.mItem.uniqueId;
			c0352_BidBidReqMessage2.type = 2;
			c0352_BidBidReqMessage2.offerPrice = mBuyInfo.mItem.fixPrice;
			notification2.SetData(c0352_BidBidReqMessage2);
			GameServerHelper.GetInstance().SendMessage(notification2);
		}
		// The popup closes as soon as the request is sent, without waiting for any reply.
		SelfClose();
	}
}
