/*
 * Shows the result of one auctioned lot from a state notify message. It reads the already-open
 * InstanceAuctionUI for token types and goods details, so that panel must be open when OnStart
 * runs. The layout changes when the whole auction has finished. A count-down timer sized to the
 * lot's remaining seconds drains a progress bar and closes the popup when it completes; OnStop
 * detaches and drops the timer.
 */
using Albenor.Commons.Network;
using UnityEngine;

public class InstanceAuctionCompleteUI : ASteinUIBase
{
	private UILabel mTitleLabel;

	private GameObject mGoods;

	private UIIcon mIcon;

	private UISprite mQuality;

	private UILabel mNumLabel;

	private UILabel mNameLabel;

	private UILabel mPriceLabel;

	private UILabel mMoneyLabel;

	private ProgressBarWidget mTimeout;

	private GameObject mAwardHint;

	private SteinTimer mTimer;

	private int mTimeLength;

	public InstanceAuctionCompleteUI()
	{
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		string text = name;
		switch (text)
		{
		case "Title":
			mTitleLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Goods":
			mGoods = widget.widgetGo;
			break;
		case "Icon":
			mIcon = widget.widgetGo.GetComponent<UIIcon>();
			break;
		case "Quality":
			mQuality = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "Num":
			mNumLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Name":
			mNameLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Price":
			mPriceLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Money":
			mMoneyLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "AwardHint":
			mAwardHint = widget.widgetGo;
			break;
		case "Timeout":
			mTimeout = (widget as ProgressBarWidget);
			break;
		}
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
		ProtoInstance.C2055_InstanceAuctionNotifyMessage cO_InstanceAuctionNotifyMessage = param as ProtoInstance.C2055_InstanceAuctionNotifyMessage;
		// The open auction panel supplies mMsg2054 and GetAuctionGoods below; both are used
		// without a null check.
		InstanceAuctionUI instanceAuctionUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.UI_INSTANCE_AUCTION) as InstanceAuctionUI;
		if (cO_InstanceAuctionNotifyMessage.allFinish)
		{
			// Once every lot is done, the title and goods move up and the total gain is shown with
			// the gain token icon. Otherwise they sit lower (70 and -60) and the money label is
			// hidden.
			mTitleLabel.transform.localPosition = new Vector3(0f, 100f, 0f);
			mGoods.transform.localPosition = new Vector3(0f, 0f, 0f);
			mMoneyLabel.gameObject.SetActive(true);
			mMoneyLabel.text = cO_InstanceAuctionNotifyMessage.myGain.ToString();
			UISprite component = mMoneyLabel.transform.Find("Icon").GetComponent<UISprite>();
			component.spriteName = CommonTools.GetTokenTypeSmallIcon(instanceAuctionUI.mMsg2054.gainTokenType);
		}
		else
		{
			mTitleLabel.transform.localPosition = new Vector3(0f, 70f, 0f);
			mGoods.transform.localPosition = new Vector3(0f, -60f, 0f);
			mMoneyLabel.gameObject.SetActive(false);
		}
		if (cO_InstanceAuctionNotifyMessage.currentItem.systemRecycle)
		{
			mTitleLabel.text = ManualLangCommon.GetString(14059);
		}
		else
		{
			// A system-recycled lot overrides the title; otherwise the title depends on whether
			// the player's own bid was highest.
			mTitleLabel.text = ManualLangCommon.GetString((!cO_InstanceAuctionNotifyMessage.currentItem.maxPriceIsSelf) ? 14056 : 14057);
		}
		ProtoInstance.InstanceAuctionGoodsDetailItem auctionGoods = instanceAuctionUI.GetAuctionGoods(cO_InstanceAuctionNotifyMessage.currentItem.id);
		ItemCell itemCellForLite = CommonTools.GetItemCellForLite(auctionGoods.goodsBase);
		mIcon.IconID = itemCellForLite.data.imageId;
		CommonTools.SetQuality(mQuality, itemCellForLite.data.qualityType);
		mNameLabel.text = itemCellForLite.data.name;
		mNumLabel.text = CommonTools.GetChineseAmount(itemCellForLite.count);
		mPriceLabel.text = cO_InstanceAuctionNotifyMessage.currentItem.currentMaxPrice.ToString();
		UISprite iconSprite = mPriceLabel.transform.Find("Icon").GetComponent<UISprite>();
		iconSprite.spriteName = CommonTools.GetTokenTypeSmallIcon(instanceAuctionUI.mMsg2054.consumeTokenType);
		// The award hint shows when the player won this lot or when the whole auction has
		// finished.
		mAwardHint.SetActive(cO_InstanceAuctionNotifyMessage.currentItem.maxPriceIsSelf || cO_InstanceAuctionNotifyMessage.allFinish);
		mTimeout.Value = 1f;
		UILabel valueLabel = mTimeout.widgetGo.transform.Find("Value").GetComponent<UILabel>();
		// The bar caption text depends on whether this is the final result or a single lot.
		valueLabel.text = ManualLangCommon.GetString((!cO_InstanceAuctionNotifyMessage.allFinish) ? 14050 : 14055);
		// The timer is created once and reused; OnStop sets it to null, so a later OnStart builds
		// a new one.
		if (mTimer == null)
		{
			mTimer = SteinTimer.GenerateCountDownTimer();
			mTimer.OnSteinTimerEvent += HandleOnTimerEvent;
		}
		mTimer.StartTimer((float)cO_InstanceAuctionNotifyMessage.currentItem.remainSecond, 0f);
		// Stored as the full length that HandleOnTimerEvent divides by to scale the bar.
		mTimeLength = cO_InstanceAuctionNotifyMessage.currentItem.remainSecond;
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
	}

	public override void OnStop(object param)
	{
		// OnStop relies on OnStart having created the timer.
		mTimer.OnSteinTimerEvent -= HandleOnTimerEvent;
		mTimer.StopTimer();
		mTimer = null;
	}

	private void HandleOnTimerEvent(SteinTimerEvent eventType, float[] paramArray)
	{
		if (eventType == SteinTimerEvent.TimerCompletedEvent)
		{
			SelfClose(null);
		}
		else
		{
			// The bar shows the fraction of time left; for example, 6 of 10 seconds gives 0.6.
			mTimeout.Value = mTimer.LeftTime / (float)mTimeLength;
		}
	}
}
