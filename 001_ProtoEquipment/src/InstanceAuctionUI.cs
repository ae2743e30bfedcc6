/*
 * Runs the instance auction panel: a list of lots on the left and bidding controls for the current
 * lot on the right. OnStart stores the panel response, and OnOpenComplete fills the list and
 * labels, then sends a state request. Lot updates arrive through UpdateAuction, which either
 * starts a new lot with StartAuction or refreshes the current one. Bids go out as message 2056
 * with the fixed price, the chosen price or 0, and the buttons are disabled for 0.4 s after each
 * bid. The public mMsg2054 and GetAuctionGoods are also read by InstanceAuctionCompleteUI.
 */
using Albenor.Commons.Network;
using UnityEngine;

public class InstanceAuctionUI : ASteinUIBase
{
	private CommonCurrencyHelper mCurrencyHelper;

	private ContainerWidget mContain;

	private GameObject mRight;

	private UIIcon mIcon;

	private UILabel mNameLabel;

	private UISprite mTimeout;

	private UILabel mTimeoutValueLabel;

	private UILabel mHighPriceLabel;

	private GameObject mMe;

	private UIButton mOnePriceBtn;

	private UIButton mAuctionPriceBtn;

	private UILabel mOnePriceLabel;

	private UILabel mAuctionPriceLabel;

	private UILabel mAuctionPlusLabel;

	private UILabel mAuctionMinusLabel;

	private ParticleEffectProxy mHighPriceEffect;

	private GameObject mNoAuction;

	private UILabel mMaxHintLabel;

	private UILabel mMoneyLabel;

	private SteinTimer mTimer;

	/// <summary>
	/// The gain value last shown; it is the start point for the money tween and the floor below
	/// which updates are ignored.
	/// </summary>
	private int mMoney;

	/// <summary>
	/// The bid range is from mBasePrice up to mMaxPrice (the fixed price); mAuctionPrice is the
	/// chosen bid, moved in steps of mAuctionAdd.
	/// </summary>
	private int mBasePrice;

	private int mMaxPrice;

	private int mAuctionPrice;

	private int mAuctionAdd;

	public ProtoInstance.C2054_InstanceAuctionPanelRespMessage mMsg2054;

	/// <summary>
	/// This is null until the first StartAuction runs; the bid and cancel handlers read its id.
	/// </summary>
	private ProtoInstance.InstanceAuctionGoodsCurrentItem mCurAuction;

	public InstanceAuctionUI()
	{
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		string text = name;
		switch (text)
		{
		case "money_component":
			mCurrencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
			break;
		case "Contain":
			mContain = (widget as ContainerWidget);
			break;
		case "Right":
			mRight = widget.widgetGo;
			break;
		case "Icon":
			mIcon = widget.widgetGo.GetComponent<UIIcon>();
			break;
		case "Name":
			mNameLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Timeout":
			mTimeout = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "TimeoutValue":
			mTimeoutValueLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "HighPrice":
			mHighPriceLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Me":
			mMe = widget.widgetGo;
			break;
		case "OnePriceBtn":
			mOnePriceBtn = widget.widgetGo.GetComponent<UIButton>();
			break;
		case "AuctionPriceBtn":
			mAuctionPriceBtn = widget.widgetGo.GetComponent<UIButton>();
			break;
		case "OnePrice":
			mOnePriceLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "AuctionPrice":
			mAuctionPriceLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "PlusBtn":
			mAuctionPlusLabel = widget.widgetGo.transform.Find("Label").GetComponent<UILabel>();
			break;
		case "MinusBtn":
			mAuctionMinusLabel = widget.widgetGo.transform.Find("Label").GetComponent<UILabel>();
			break;
		case "NoAuction":
			mNoAuction = widget.widgetGo;
			break;
		case "Money":
			mMoneyLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "MaxHint":
			mMaxHintLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		// The row template gets an InstanceAuctionTemplate component and becomes the container
		// prefab; this must happen before SetContents fills the list.
		GameObject gameObject = base.Module.LoadGameObject("InstanceAuctionTemplate");
		InstanceAuctionTemplate instanceAuctionTemplate = SteinGeneralUtils.EnsureComponent<InstanceAuctionTemplate>(gameObject);
		mContain.SetPrefab(instanceAuctionTemplate);
	}

	public override string DefaultLayer
	{
		get
		{
			return "main";
		}
	}

	public override string Displayer
	{
		get
		{
			return "Main";
		}
	}

	public override void OnStart(object param)
	{
		mMsg2054 = (param as ProtoInstance.C2054_InstanceAuctionPanelRespMessage);
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		mCurrencyHelper.Init();
		mContain.SetContents(mMsg2054.goodsList.ToArray(), -1);
		mContain.container.Reposition();
		// SetBtnEnable also shows NoAuction or MaxHint according to canJoin.
		SetBtnEnable(mMsg2054.canJoin);
		// Shows the step percentage; for example, an incrPCT of 10 gives "↑10%" and "↓10%".
		mAuctionPlusLabel.text = string.Format("↑{0}%", mMsg2054.incrPCT);
		mAuctionMinusLabel.text = string.Format("↓{0}%", mMsg2054.incrPCT);
		mMoneyLabel.text = mMsg2054.myGain.ToString();
		UISprite component = mMoneyLabel.transform.Find("Icon").GetComponent<UISprite>();
		component.spriteName = CommonTools.GetTokenTypeSmallIcon(mMsg2054.gainTokenType);
		component = mHighPriceLabel.transform.Find("Icon").GetComponent<UISprite>();
		component.spriteName = CommonTools.GetTokenTypeSmallIcon(mMsg2054.consumeTokenType);
		component = mOnePriceLabel.transform.Find("Icon").GetComponent<UISprite>();
		component.spriteName = CommonTools.GetTokenTypeSmallIcon(mMsg2054.consumeTokenType);
		component = mAuctionPriceLabel.transform.Find("Icon").GetComponent<UISprite>();
		component.spriteName = CommonTools.GetTokenTypeSmallIcon(mMsg2054.consumeTokenType);
		// Seeds mMoney so that the first RefreshMoney tweens from the value just displayed.
		mMoney = mMsg2054.myGain;
		// Clears the current lot and hides the bidding side until a lot is reported.
		mCurAuction = null;
		mRight.SetActive(false);
		// Asks the server for the current state of this auction; the reply is not handled in this
		// method.
		ProtoInstance.C2055_InstanceAuctionStateReqMessage cO_InstanceAuctionStateReqMessage = new ProtoInstance.C2055_InstanceAuctionStateReqMessage();
		cO_InstanceAuctionStateReqMessage.auctionId = mMsg2054.auctionId;
		global::Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(2055);
		((IMessage)message).SetData(cO_InstanceAuctionStateReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	public override void OnStop(object param)
	{
		// The timer and effect exist only once a lot has started, so both are checked before
		// cleanup.
		if (mTimer != null)
		{
			mTimer.OnSteinTimerEvent -= HandleOnTimerEvent;
			mTimer.StopTimer();
			mTimer = null;
		}
		if (mHighPriceEffect != null)
		{
			mHighPriceEffect.Terminate();
			mHighPriceEffect = null;
		}
	}

	public void OnClickClose()
	{
		SelfClose(null);
	}

	public void OnClickOne()
	{
		ProtoInstance.C2056_InstanceAuctionOfferReqMessage cO_InstanceAuctionOfferReqMessage = new ProtoInstance.C2056_InstanceAuctionOfferReqMessage();
		cO_InstanceAuctionOfferReqMessage.id = mCurAuction.id;
		// A one-price bid offers the lot's fixed price outright.
		cO_InstanceAuctionOfferReqMessage.price = mMaxPrice;
		cO_InstanceAuctionOfferReqMessage.auctionId = mMsg2054.auctionId;
		global::Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(2056);
		((IMessage)message).SetData(cO_InstanceAuctionOfferReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
		SetBtnEnable(false);
		// Invoke looks EnableBtn up by name after 0.4 s, so renaming that method breaks the
		// re-enable without a compile error.
		base.Invoke("EnableBtn", 0.4f);
	}

	public void OnClickAuction()
	{
		ProtoInstance.C2056_InstanceAuctionOfferReqMessage cO_InstanceAuctionOfferReqMessage = new ProtoInstance.C2056_InstanceAuctionOfferReqMessage();
		cO_InstanceAuctionOfferReqMessage.id = mCurAuction.id;
		cO_InstanceAuctionOfferReqMessage.price = mAuctionPrice;
		cO_InstanceAuctionOfferReqMessage.auctionId = mMsg2054.auctionId;
		global::Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(2056);
		((IMessage)message).SetData(cO_InstanceAuctionOfferReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
		SetBtnEnable(false);
		base.Invoke("EnableBtn", 0.4f);
	}

	public void OnClickPlus()
	{
		// The bid is clamped to the fixed price. For example, with a base of 100, a fixed price of
		// 150 and a step of 10, plus at 145 gives 155, which is cut to 150 with an alert.
		mAuctionPrice += mAuctionAdd;
		if (mAuctionPrice > mMaxPrice)
		{
			mAuctionPrice = mMaxPrice;
			AlertHelper.Text(ManualLangCommon.GetString(14063), 3f);
		}
		RefreshCurPrice();
	}

	public void OnClickMinus()
	{
		// The bid is clamped to the base price from below, with an alert.
		mAuctionPrice -= mAuctionAdd;
		if (mAuctionPrice < mBasePrice)
		{
			mAuctionPrice = mBasePrice;
			AlertHelper.Text(ManualLangCommon.GetString(14064), 3f);
		}
		RefreshCurPrice();
	}

	/// <summary>
	/// Status 2 only refreshes the gain, and status 1 drives the current lot; any other status is
	/// ignored.
	/// </summary>
	public void UpdateAuction(object param)
	{
		if (param == null)
		{
			return;
		}
		ProtoInstance.C2055_InstanceAuctionNotifyMessage cO_InstanceAuctionNotifyMessage = param as ProtoInstance.C2055_InstanceAuctionNotifyMessage;
		ProtoInstance.InstanceAuctionGoodsCurrentItem currentItem = cO_InstanceAuctionNotifyMessage.currentItem;
		if (currentItem.status == 2)
		{
			RefreshMoney(cO_InstanceAuctionNotifyMessage.myGain);
		}
		else if (currentItem.status == 1)
		{
			// A new lot starts when none is current, or when the status or id differs from the
			// current one.
			if (mCurAuction == null || mCurAuction.status != currentItem.status || mCurAuction.id != currentItem.id)
			{
				StartAuction(currentItem);
			}
			else
			{
				// Older updates are dropped by seqId; an equal seqId is still applied.
				if (currentItem.seqId < mCurAuction.seqId)
				{
					return;
				}
				mCurAuction = currentItem;
				RefreshCurPrice();
				RefreshHighPrice(mCurAuction.currentMaxPrice);
				mMe.SetActive(mCurAuction.maxPriceIsSelf);
			}
		}
	}

	/// <summary>
	/// The lot id must be in goodsList, because GetAuctionGoods returns null otherwise and the
	/// result is used directly.
	/// </summary>
	public void StartAuction(object param)
	{
		if (param == null)
		{
			return;
		}
		mRight.SetActive(true);
		mCurAuction = (param as ProtoInstance.InstanceAuctionGoodsCurrentItem);
		ProtoInstance.InstanceAuctionGoodsDetailItem auctionGoods = GetAuctionGoods(mCurAuction.id);
		ItemCell itemCellForLite = CommonTools.GetItemCellForLite(auctionGoods.goodsBase);
		mNameLabel.text = itemCellForLite.data.name;
		mIcon.IconID = itemCellForLite.data.imageId;
		UISprite qualitySprite = mIcon.transform.Find("Quality").GetComponent<UISprite>();
		CommonTools.SetQuality(qualitySprite, itemCellForLite.data.qualityType);
		UILabel numLabel = mIcon.transform.Find("Num").GetComponent<UILabel>();
		numLabel.text = CommonTools.GetChineseAmount(itemCellForLite.count);
		mOnePriceLabel.text = auctionGoods.fixedPrice.ToString();
		// A positive myPrice means the player has already bid, so that bid is shown and becomes
		// the starting bid.
		if (mCurAuction.myPrice > 0)
		{
			mAuctionPriceLabel.text = mCurAuction.myPrice.ToString();
		}
		else
		{
			mAuctionPriceLabel.text = auctionGoods.basePrice.ToString();
		}
		mHighPriceLabel.text = mCurAuction.currentMaxPrice.ToString();
		// The bar is scaled to the panel's maximum lot time; for example, 15 of 30 seconds gives
		// 0.5.
		mTimeout.fillAmount = (float)mCurAuction.remainSecond / (float)mMsg2054.maxRemainSecond;
		mTimeoutValueLabel.text = mCurAuction.remainSecond.ToString();
		if (mTimer == null)
		{
			mTimer = SteinTimer.GenerateCountDownTimer();
			mTimer.OnSteinTimerEvent += HandleOnTimerEvent;
		}
		// The reused timer restarts with the new lot's remaining seconds.
		mTimer.StartTimer((float)mCurAuction.remainSecond, 1f);
		RefreshAuctionState(mCurAuction.id);
		mBasePrice = auctionGoods.basePrice;
		mMaxPrice = auctionGoods.fixedPrice;
		mAuctionPrice = ((mCurAuction.myPrice <= 0) ? mBasePrice : mCurAuction.myPrice);
		// The step is a percentage of the base price in integer maths, never below 1. For example,
		// a base of 250 at 10% gives 25, while a base of 5 gives 50/100 = 0, which is raised to 1.
		mAuctionAdd = Mathf.Max(1, mBasePrice * mMsg2054.incrPCT / 100);
		SetBtnEnable(true);
		mMaxHintLabel.text = string.Format(ManualLangCommon.GetString(14072), mMaxPrice);
		mMe.SetActive(false);
	}

	public void RefreshCurPrice()
	{
		// The bid is coloured with an NGUI colour tag: one colour when it meets or beats the
		// current highest bid, another when it is below.
		if (mAuctionPrice >= mCurAuction.currentMaxPrice)
		{
			mAuctionPriceLabel.text = string.Format("[106500]{0}", mAuctionPrice);
		}
		else
		{
			mAuctionPriceLabel.text = string.Format("[FF0000]{0}", mAuctionPrice);
		}
	}

	public void RefreshHighPrice(int price)
	{
		// A price of zero or less leaves the label unchanged and skips the shake.
		if (price <= 0)
		{
			return;
		}
		mHighPriceLabel.text = price.ToString();
		iTween.ShakePosition(mHighPriceLabel.gameObject, iTween.Hash("amount", new Vector3(0.05f, 0.05f, 0.05f), "time", 0.5f, "oncompletetarget", base.gameObject));
	}

	public void RefreshMoney(int money)
	{
		// A lower gain is ignored; a higher one tweens the label from the old value to the new one
		// over 1 s, through UpdateMoney.
		if (mMoney > money)
		{
			return;
		}
		CommonTools.CreateITweenValueTo(mMoneyLabel.gameObject, base.gameObject, mMoney, money, 1f, "UpdateMoney");
		mMoney = money;
	}

	public void UpdateMoney(object obj)
	{
		// The tween passes a boxed float, which is truncated for display.
		float num = (float)obj;
		mMoneyLabel.text = ((int)num).ToString();
	}

	private void HandleOnTimerEvent(SteinTimerEvent eventType, float[] paramArray)
	{
		// On completion the display is zeroed and bidding is disabled, but the panel stays open
		// for the next lot.
		if (eventType == SteinTimerEvent.TimerCompletedEvent)
		{
			mTimer.StopTimer();
			mTimeoutValueLabel.text = "0";
			mTimeout.fillAmount = 0f;
			SetBtnEnable(false);
		}
		else
		{
			if (eventType == SteinTimerEvent.TimerProcessingEvent)
			{
				// The seconds label changes only on processing events, while the fill is updated
				// for every event other than completion.
				int num = (int)mTimer.LeftTime;
				mTimeoutValueLabel.text = num.ToString();
			}
			mTimeout.fillAmount = (float)mTimer.LeftTime / (float)mMsg2054.maxRemainSecond;
		}
	}

	private void SetBtnEnable(bool isEnable)
	{
		// Each button is greyed out and has its enabled flag switched together; NoAuction and
		// MaxHint follow canJoin only, not isEnable.
		ColorUtils.GraySprite(mOnePriceBtn.transform.GetComponent<UISprite>(), !isEnable);
		mOnePriceBtn.enabled = isEnable;
		ColorUtils.GraySprite(mAuctionPriceBtn.transform.GetComponent<UISprite>(), !isEnable);
		mAuctionPriceBtn.enabled = isEnable;
		mNoAuction.SetActive(!mMsg2054.canJoin);
		mMaxHintLabel.gameObject.SetActive(mMsg2054.canJoin);
	}

	private void EnableBtn()
	{
		SetBtnEnable(true);
	}

	/// <summary>
	/// Rows before the target lot are marked 2 and the target is marked 1; rows after it are left
	/// as they are. If the id is not found, every row is marked 2 and the index stays 0.
	/// </summary>
	private void RefreshAuctionState(int id)
	{
		int num = 0;
		for (int i = 0; i < mContain.container.Count; i++)
		{
			InstanceAuctionTemplate instanceAuctionTemplate = mContain.container.GetItem(i) as InstanceAuctionTemplate;
			if (instanceAuctionTemplate.mDetail.id == id)
			{
				instanceAuctionTemplate.UpdateState(1);
				num = i;
				break;
			}
			instanceAuctionTemplate.UpdateState(2);
		}
		float dx = 0f;
		// Lots from index 5 onward scroll the list to (index+1)/Count; for example, index 7 of 10
		// gives 0.8. Earlier lots scroll to 0.
		if (num >= 5)
		{
			dx = (float)(num + 1) * 1f / (float)mContain.container.Count;
		}
		UIScrollView component = mContain.container.transform.parent.GetComponent<UIScrollView>();
		component.SetDragAmount(0f, dx, false);
	}

	/// <summary>
	/// Searches the goods list in order and returns null when no lot has this id.
	/// </summary>
	public ProtoInstance.InstanceAuctionGoodsDetailItem GetAuctionGoods(int id)
	{
		for (int i = 0; i < mMsg2054.goodsList.Count; i++)
		{
			ProtoInstance.InstanceAuctionGoodsDetailItem instanceAuctionGoodsDetailItem = mMsg2054.goodsList[i];
			if (instanceAuctionGoodsDetailItem.id != id)
			{
				continue;
			}
			return instanceAuctionGoodsDetailItem;
		}
		return null;
	}

	public void OnClickCancel()
	{
		// Opens a confirmation alert, and only confirming sends the request.
		AlertHelper.openAlert(ManualLangCommon.GetString(60110), ManualLangCommon.GetString(14071), ManualLangCommon.GetString(12004), OnClickCancelConfirm, ManualLangCommon.GetString(12005));
	}

	public void OnClickCancelConfirm(object data)
	{
		ProtoInstance.C2056_InstanceAuctionOfferReqMessage cO_InstanceAuctionOfferReqMessage = new ProtoInstance.C2056_InstanceAuctionOfferReqMessage();
		cO_InstanceAuctionOfferReqMessage.id = mCurAuction.id;
		// Sends an offer of 0 for the current lot.
		cO_InstanceAuctionOfferReqMessage.price = 0;
		cO_InstanceAuctionOfferReqMessage.auctionId = mMsg2054.auctionId;
		global::Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(2056);
		((IMessage)message).SetData(cO_InstanceAuctionOfferReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
	}
}
