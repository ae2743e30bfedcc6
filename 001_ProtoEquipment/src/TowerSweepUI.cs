/*
 * Runs a timed sweep display from a C0263 response, stepping one layer at a time from beginLayer
 * to endLayer. OnStart sets the price and calls StartSweep, which lists finished layers, places
 * the status label and starts a countdown. Each time the countdown stops, RefreshTimeout advances
 * beginLayer in the stored message and calls StartSweep again with the full per-layer time. Once
 * the layer passes endLayer, the countdown stops and the claim button replaces the one-key button.
 * Both buttons send a 264 request with the message id, type 1 for one-key and type 0 for claim,
 * and close the panel.
 */
using System;
using UnityEngine;
using LormeZa;
using Albenor.Commons;
using Object = UnityEngine.Object;
using Albenor.Commons.Network;
using ProtoClimb;
public class TowerSweepUI : ASteinUIBase
{
	private UILabel mGate;
	private UILabel mTime;
	private UILabel mFree;
	private UISprite mPriceIcon;
	private UILabel mPrice;

	private SteinTimer mTimeout;
	private GameObject mOneKeyBtn;
	private GameObject mGetBtn;

	private C0263_ClimbSweepRespMessage mMsg0263;
	/// <summary>
	/// The layer currently counting down. StartSweep sets it, and RefreshTimeout shows it in the
	/// status text.
	/// </summary>
	private int mLayer;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "Gate":
				mGate = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Time":
				mTime = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Free":
				mFree = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "icon_Sprite":
				mPriceIcon = widget.widgetGo.GetComponent<UISprite>();
				break;
			case "tip_Label":
				mPrice = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "OneKeyBtn":
				mOneKeyBtn = widget.widgetGo;
				break;
			case "GetBtn":
				mGetBtn = widget.widgetGo;
				break;
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
	}

	public override string DefaultLayer
	{
		get { return "main"; }
	}

	public override string Displayer
	{
		get { return "Main"; }
	}

	public override void OnStart(object param = null)
	{
		mMsg0263 = param as C0263_ClimbSweepRespMessage;
		mFree.gameObject.SetActive(false);
		mPriceIcon.spriteName = CommonTools.GetTokenTypeSmallIcon(mMsg0263.moneyType);
		mPrice.text = mMsg0263.money.ToString();
		// When beginLayer is not below endLayer it is pushed one past. For example, begin 5 and
		// end 5 gives 6, which StartSweep treats as finished, while begin 3 and end 5 stays at 3.
		if (mMsg0263.beginLayer >= mMsg0263.endLayer)
		{
			mMsg0263.beginLayer = mMsg0263.beginLayer + 1;
		}
		// A positive remainTime resumes a partly elapsed layer. Otherwise the full per-layer time
		// is used.
		StartSweep(mMsg0263.beginLayer, mMsg0263.remainTime > 0 ? mMsg0263.remainTime : mMsg0263.time);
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
		if (mTimeout != null)
		{
			mTimeout.StopTimer();
		}
		mTimeout = null;
	}

	public void OnClickOneKey()
	{
		C0264_ClimbSweepRewardReqMessage tMessage = new C0264_ClimbSweepRewardReqMessage();
		tMessage.id = mMsg0263.id;
		tMessage.type = 1;
		Notification tNoti = GameServerHelper.GetInstance().GetMessage(264);
		tNoti.SetData<C0264_ClimbSweepRewardReqMessage>(tMessage);
		GameServerHelper.GetInstance().SendMessage(tNoti);
		SelfClose();
	}

	public void OnClickGet()
	{
		C0264_ClimbSweepRewardReqMessage tMessage = new C0264_ClimbSweepRewardReqMessage();
		tMessage.id = mMsg0263.id;
		tMessage.type = 0;
		Notification tNoti = GameServerHelper.GetInstance().GetMessage(264);
		tNoti.SetData<C0264_ClimbSweepRewardReqMessage>(tMessage);
		GameServerHelper.GetInstance().SendMessage(tNoti);
		SelfClose();
	}

	public void OnClickClose()
	{
		SelfClose();
		// Closing this panel also closes the tower module's panel 0.
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineTower.MODULE_ID, 0);
	}

	public void RefreshTimeout(SteinTimerEvent eventType, float[] paramArray)
	{
		if (eventType == SteinTimerEvent.TIMER_COUNTDOWN)
		{
			int tLeftTime = (int)mTimeout.LeftTime;
			mTime.text = string.Format(ManualLangCommon.GetString(811), mLayer, tLeftTime);
		}
		else if (eventType == SteinTimerEvent.TIMER_STOP)
		{
			// Progress is kept in the stored message itself. The next layer always gets the full
			// time.
			mMsg0263.beginLayer++;
			StartSweep(mMsg0263.beginLayer, mMsg0263.time);
		}
	}
	
	private void StartSweep(int layer, int cd)
	{
		mLayer = layer;

		string tGate = string.Empty;
		// Lists at most six finished layers below the current one. Layer 10 gives tBegin 3 and
		// lines for layers 4 to 9, while layer 3 gives lines for layers 1 and 2, separated by
		// newlines with none after the last.
		int tBegin = layer > 7 ? layer - 6 - 1 : 0;
		for (int i = tBegin; i < layer - 1; i++)
		{
			tGate += string.Format(ManualLangCommon.GetString(810), i + 1);
			if (i < layer - 1 - 1)
			{
				tGate += "\n";
			}
		}
		// Pads short lists and also sets the label's height. Layer 3 gives 4 extra newlines and a
		// y of -120 + 4 * 35 = 20. Layer 1 gives 6 and a y of 90. Above layer 7 there is no
		// padding, and y is -120.
		int tBlank = layer > 7 ? 0 : 6 - layer + 1;
		for (int i = 0; i < tBlank; i++)
		{
			tGate += "\n";	
		}
		mGate.text = tGate;
		// A layer past endLayer means every layer is done. The finished list is still drawn above.
		if (layer > mMsg0263.endLayer)
		{
			//全部扫荡完成
			mTime.text = ManualLangCommon.GetString(783);
			mTime.transform.localPosition = new Vector3(0f, -120f + tBlank * 35, 0f);
			if (mTimeout != null)
			{
				mTimeout.StopTimer();
			}
			mOneKeyBtn.SetActive(false);
			mGetBtn.SetActive(true);
			return;
		}
		// After layer 1, the status label slides to its new position over 0.3 seconds. On layer 1
		// it is placed directly.
		if (layer > 1)
		{
			//从其他层开始
			mTime.text = string.Format(ManualLangCommon.GetString(811), mLayer, cd);
			TweenPosition.Begin(mTime.gameObject, 0.3f, new Vector3(0f, -120f + tBlank * 35, 0f));
		}
		else
		{
			//从第一层开始
			mTime.text = string.Format(ManualLangCommon.GetString(811), mLayer, cd);
			mTime.transform.localPosition = new Vector3(0f, -120f + tBlank * 35, 0f);
		}
		mOneKeyBtn.SetActive(true);
		mGetBtn.SetActive(false);
		if (mTimeout == null)
		{
			mTimeout = SteinTimer.GenerateCountDownTimer();
			mTimeout.OnSteinTimerEvent += RefreshTimeout;
		}
		// Restarts the same countdown with cd for each layer. Its stop event feeds back into
		// RefreshTimeout.
		mTimeout.StartTimer(cd, 1);
	}
}
