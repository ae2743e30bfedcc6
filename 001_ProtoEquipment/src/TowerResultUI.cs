/*
 * Shows the outcome of one tower layer from a C0265 notification: a win or loss title, the
 * rewards, and a countdown that acts for the player when it runs out. OnStart stores the message
 * and hides the panel, and Refresh fills and shows it two seconds later. Refresh sets mIsEnd,
 * which decides between continuing to the next layer and leaving. The countdown's stop event calls
 * OnClickContinue, which either sends the continue request or falls back to leaving. Both paths
 * close the panel and call the role head module with command 64.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using LormeZa;
using Albenor.Commons;
using Object = UnityEngine.Object;
using Albenor.Commons.Network;
using ProtoClimb;
using ProtoMap;
public class TowerResultUI : ASteinUIBase
{
	private GameObject mPanel;
	private ContainerWidget mAwardContain;
	private UILabel mTitleLabel;
	private UILabel mTimeoutLabel;
	private GameObject mAwardTitle;
	private GameObject mLeaveBtn;
	private GameObject mContinueBtn;
	private UILabel mContinueLabel;
	private UILabel mFail;

	private SteinTimer mTimeout;
	/// <summary>
	/// True when no further layer can be climbed: the top layer has been reached, or the result
	/// type is not 1. It is set in Refresh and read by the continue button and the countdown text.
	/// </summary>
	private bool mIsEnd;
	
	private C0265_ClimbResultNotifyMessage mMsg0265;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "Panel":
				mPanel = widget.widgetGo;
				break;
			case "RewardContainer":
				mAwardContain = widget as ContainerWidget;
				break;
			case "Title":
				mTitleLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Timeout":
				mTimeoutLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Label":
				mAwardTitle = widget.widgetGo;
				break;
			case "LeaveBtn":
				mLeaveBtn = widget.widgetGo;
				break;
			case "ContinueBtn":
				mContinueBtn = widget.widgetGo;
				break;
			case "ContinueLabel":
				mContinueLabel = widget.widgetGo.GetComponent<UILabel>();;
				break;
			case "Fail":
				mFail = widget.widgetGo.GetComponent<UILabel>();;
				break;
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		TowerAwardGoods tGoods = SteinGeneralUtils.EnsureComponent<TowerAwardGoods>(Module.LoadGameObject("RewardGoods"));
		mAwardContain.SetPrefab(tGoods);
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
		mMsg0265 = param as C0265_ClimbResultNotifyMessage;
		mPanel.SetActive(false);
		// Refresh is called by name after a 2 second delay. Until then the panel stays hidden.
		Invoke("Refresh", 2f);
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
		// Stops and drops the countdown, so Refresh creates a new timer the next time it finds
		// mTimeout null.
		mAwardContain.container.Clear();
		if (mTimeout != null)
		{
			mTimeout.StopTimer();	
		}
		mTimeout = null;
	}

	public void OnClickLeave()
	{
		//离开塔
		C0212_MapExitReqMessage tMessage = new C0212_MapExitReqMessage();
		Notification tNoti = GameServerHelper.GetInstance().GetMessage(212);
		tNoti.SetData<C0212_MapExitReqMessage>(tMessage);
		GameServerHelper.GetInstance().SendMessage(tNoti);
		SelfClose();
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 64, null);
	}

	public void OnClickContinue()
	{
		//继续去下一层
		if (mIsEnd)
		{
			OnClickLeave();
			return;
		}
		C0266_ClimbContinueReqMessage tMessage = new C0266_ClimbContinueReqMessage();
		Notification tNoti = GameServerHelper.GetInstance().GetMessage(266);
		tNoti.SetData<C0266_ClimbContinueReqMessage>(tMessage);
		GameServerHelper.GetInstance().SendMessage(tNoti);
		SelfClose();
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 64, null);
	}
	
	private void Refresh()
	{
		mPanel.SetActive(true);
		// Uses >= rather than ==, so a current layer beyond maxLayer also counts as the end.
		if (mMsg0265.curLayer >= mMsg0265.maxLayer)
		{
			//下一层不存在
			mIsEnd = true;
		}
		else
		{
			// Below the top, only type 1 allows going on. For example, curLayer 3 and maxLayer 10
			// give mIsEnd false for type 1 and true for any other type.
			mIsEnd = mMsg0265.type != 1;

		}
		if (mMsg0265.type == 1)
		{
			// A type 1 result at the top layer uses string 800. Otherwise string 813 is formatted
			// with the layer and with 802 for type 1 or 803 for other types.
			mTitleLabel.text = mMsg0265.curLayer >= mMsg0265.maxLayer ? ManualLangCommon.GetString(800) : string.Format(ManualLangCommon.GetString(813), mMsg0265.curLayer, ManualLangCommon.GetString(802));
			mFail.gameObject.SetActive(false);
		}
		else
		{
			mTitleLabel.text = string.Format(ManualLangCommon.GetString(813), mMsg0265.curLayer, ManualLangCommon.GetString(803));
			mFail.gameObject.SetActive(true);
		}
		// When mIsEnd is true, the leave button hides and the continue button moves to x 0 with
		// text 27200. Otherwise both buttons show, and continue sits at x 200 with text 26402.
		mLeaveBtn.SetActive(!mIsEnd);
		mContinueLabel.text = ManualLangCommon.GetString(!mIsEnd ? 26402 : 27200);
		mContinueBtn.transform.localPosition = new Vector3(mIsEnd ? 0 : 200, -155, 0);
		// The timer is created and subscribed once, then reused. This keeps RefreshTimeout from
		// being attached more than once to the same timer.
		if (mTimeout == null)
		{
			mTimeout = SteinTimer.GenerateCountDownTimer();
			mTimeout.OnSteinTimerEvent += RefreshTimeout;
		}
		// Restarts the countdown from continueWaitTime. Each countdown event rewrites the label,
		// and the stop event triggers OnClickContinue.
		mTimeout.StartTimer(mMsg0265.continueWaitTime, 1);
		mTimeoutLabel.text = string.Format(ManualLangCommon.GetString(!mIsEnd ? 801 : 15404), mMsg0265.continueWaitTime);
		List<ItemCell> tAwards = CommonTools.GetItemCell(mMsg0265.goodsItem);
		// A null or empty reward list clears the container and hides the reward heading.
		if (tAwards == null || tAwards.Count <= 0)
		{
			mAwardContain.container.Clear();
			mAwardTitle.SetActive(false);
		}
		else
		{
			mAwardContain.SetContents(tAwards.ToArray());
			mAwardContain.container.Reposition();
			mAwardTitle.SetActive(true);
		}
	}
	
	public void RefreshTimeout(SteinTimerEvent eventType, float[] paramArray)
	{
		if (eventType == SteinTimerEvent.TIMER_COUNTDOWN)
		{
			// LeftTime is truncated toward zero for display.
			int tLeftTime = (int)mTimeout.LeftTime;
			mTimeoutLabel.text = string.Format(ManualLangCommon.GetString(!mIsEnd ? 801 : 15404), tLeftTime);
		}
		else if (eventType == SteinTimerEvent.TIMER_STOP)
		{
			// When the countdown finishes, the default choice is taken: continue, or leave when
			// mIsEnd is true.
			OnClickContinue();
		}
	}
}
