/*
 * Shows the outcome of one long-raid stage from a C1873 battle result message and lets the player
 * continue, request the current stage info again or leave. OnStart fills the win or fail panel,
 * the rewards and the tips. It then either starts a countdown that sends a fight request when it
 * ends, or stops the countdown, depending on the static auto flag. Because the flag is static, the
 * player's choice carries over to the next result screen. OnClickAuto toggles the flag and the
 * same timer, and OnStop unsubscribes and drops the timer so the next OnStart builds a new one.
 */
using UnityEngine;
using ProtoExpedition;
using ProtoCommon;
using ProtoMap;
using Albenor;

public class LongRaidResultUI : ASteinUIBase
{
	private GameObject mQuitBtn;
	private GameObject mNextBtn;
	private GameObject mWin;
	private GameObject mFail;
	private GameObject mCurBtn;
	private UILabel mWinTip;
    private UILabel mLosetip;
	private UILabel mAutoCountDown;
	private UILabel mCurStage;
	private UIToggle mAuto;
	/// <summary>
	/// Shared by every instance and kept between openings; it is cleared whenever a result or a
	/// click meets a non-empty winNotAutoTip.
	/// </summary>
	public static bool mAutoNextBattle = false;
	private ContainerWidget mRewardContainer;
	private SteinTimer mAutoTimer;
	/// <summary>
	/// Countdown length passed to StartTimer and shown as the initial count.
	/// </summary>
	private int mAutoMaxTime = 10;
	private C1873_ExpeditionBattleResultRespMessage mMsg;
	public override void OnStart(object param = null)
	{
		mMsg = param as C1873_ExpeditionBattleResultRespMessage;
		SteinGUIManager.GetInstance().HideMainDisplayer();

		// Cleared first so that rewards from an earlier result do not stay visible on a fail
		// screen, which sets no new contents.
		mRewardContainer.container.Clear();
		mCurStage.text = string.Format(ManualLangCommon.GetString(790), mMsg.curStage);

		if(mMsg.win)
		{
			mWin.SetActive(true);
			mFail.SetActive(false);
			mRewardContainer.SetContents(CommonTools.GetItemCell(mMsg.rewards).ToArray());
		}
		else
		{
			mWin.SetActive(false);
			mFail.SetActive(true);
		}

		mNextBtn.gameObject.SetActive(!mMsg.lastStage);
		// When the Next button is hidden the Quit button moves to x 0; otherwise it sits at x 250.
		mQuitBtn.gameObject.transform.localPosition = new Vector3(mMsg.lastStage ? 0 : 250, -306, 0);
		mLosetip.text = mWinTip.text = mMsg.info;
		mAutoCountDown.text = string.Empty;

		// A non-empty winNotAutoTip on a win turns auto off before the check below, so no
		// countdown starts and the tip takes over the countdown label.
		if(mMsg.win && !string.IsNullOrEmpty(mMsg.winNotAutoTip))
		{
            mAutoNextBattle = false;
			mAutoCountDown.text = mMsg.winNotAutoTip;
		}

		if(mAutoNextBattle)
		{
			mAuto.Set(true);

			// The timer is created and subscribed once, then reused until OnStop clears it, so the
			// handler is not attached twice.
			if(mAutoTimer == null)
			{
				mAutoTimer = SteinTimer.GenerateCountDownTimer();
				mAutoTimer.OnSteinTimerEvent += HandleOnAutoTimerEvent;
			}

			mAutoTimer.StartTimer(mAutoMaxTime);
			mAutoCountDown.text = string.Format(ManualLangCommon.GetString(1001075), mAutoMaxTime);
		}
		else
		{
			mAuto.Set(false);

			if(mAutoTimer != null)
			{
				mAutoTimer.StopTimer();
			}
		}
	}

	public override UIAnimatorType OpenAnim {
		get {
			return UIAnimatorType.FADE;
		}
	}

	public override void OnOpenBegin()
	{
		
	}
	public override void OnOpenComplete()
	{
        base.OnOpenComplete();
	}

	public override void OnStop(object param = null)
	{
		if(mAutoTimer != null)
		{
			mAutoTimer.OnSteinTimerEvent -= HandleOnAutoTimerEvent;
			mAutoTimer.StopTimer();
			mAutoTimer = null;
		}
	}

	private void HandleOnAutoTimerEvent(SteinTimerEvent eventType, float[] paramArray)
	{
		if(eventType == SteinTimerEvent.TIMER_TICK)
		{
			// The value is rounded up for display; for example, 7.2 shows as 8.
			mAutoCountDown.text = string.Format(ManualLangCommon.GetString(1001075), Mathf.CeilToInt(paramArray[0]));
		}
		else if(eventType == SteinTimerEvent.TIMER_FINISHED)
		{
			// When the countdown ends, request 1871 is sent with an empty battlePosInfo; nothing
			// in this handler closes the screen.
			C1871_ExpeditionFightReqMessage req = new C1871_ExpeditionFightReqMessage();
			Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(1871);
			req.battlePosInfo = string.Empty;
			notification.SetData(req);
			GameServerHelper.GetInstance().SendMessage(notification);
		}
	}
	private void OnClickAuto(GameObject pObj)
	{
		// While winNotAutoTip is set, auto cannot be turned on: the tip is shown and the toggle is
		// forced off.
		if(!string.IsNullOrEmpty(mMsg.winNotAutoTip))
		{
			AlertHelper.Text(mMsg.winNotAutoTip);
			mAutoNextBattle = false;
			mAuto.Set(false);
			return;
		}

		mAutoNextBattle = !mAutoNextBattle;

		if(mAutoNextBattle)
		{
			if(mAutoTimer == null)
			{
				mAutoTimer = SteinTimer.GenerateCountDownTimer();
				mAutoTimer.OnSteinTimerEvent += HandleOnAutoTimerEvent;
			}

			mAutoTimer.StartTimer(mAutoMaxTime);
			mAutoCountDown.text = string.Format(ManualLangCommon.GetString(1001075), mAutoMaxTime);

			mAuto.Set(true);
		}
		else
		{
			mAuto.Set(false);

			if(mAutoTimer != null)
			{
				mAutoTimer.StopTimer();
			}
			mAutoCountDown.text = string.Empty;
		}
	}
	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
	}
	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
	}
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch(widget.widgetGo.name)
		{
		case "Next":
			mNextBtn = widget.widgetGo;
			// Only the toggle, the timer and the label are reset here; mAutoNextBattle keeps its
			// value for the next result screen.
			UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o) {
				// 下一关
				mAuto.Set(false);
				if(mAutoTimer != null)
				{
					mAutoTimer.StopTimer();
				}
				mAutoCountDown.text = string.Empty;
				C1875_ExpeditionCurStageInfoReqMessage req = new C1875_ExpeditionCurStageInfoReqMessage();
				Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(1875);
				notification.SetData(req);
				GameServerHelper.GetInstance().SendMessage(notification);
			};

			break;
		case "Quit":
			mQuitBtn = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o) {
				C0212_MapExitReqMessage req = new C0212_MapExitReqMessage();
				Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(212);
				notification.SetData(req);
				GameServerHelper.GetInstance().SendMessage(notification);
			};
			break;
		case "Win":
			mWin = widget.widgetGo;
			break;
		case "Fail":
			mFail = widget.widgetGo;
			break;
		case "Cur":
			mCurBtn = widget.widgetGo;
			// Sends the same stage-info request as Next, but leaves auto mode and its timer
			// running.
			UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o) {
				C1875_ExpeditionCurStageInfoReqMessage req = new C1875_ExpeditionCurStageInfoReqMessage();
				Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(1875);
				notification.SetData(req);
				GameServerHelper.GetInstance().SendMessage(notification);
			};
			break;
		case "ResultGrid":
			mRewardContainer = widget as ContainerWidget;
			// Reward cells are built from the GOODS_ITEM prefab, with a LongRaidGoods component
			// ensured on it.
			var grid2 = SteinGeneralUtils.EnsureComponent<LongRaidGoods>(Module.LoadGameObject("GOODS_ITEM"));
			mRewardContainer.SetPrefab(grid2);
			break;
		case "WinTip":
			mWinTip = widget.widgetGo.GetComponent<UILabel>();
			break;
        case "LoseTip":
			mLosetip = widget.widgetGo.GetComponent<UILabel>();
            break;
		case "Auto":
			mAuto = widget.widgetGo.GetComponent<UIToggle>();
			UIEventListener.Get(widget.widgetGo).onClick = OnClickAuto;
			break;
		case "AutoCountDown":
			mAutoCountDown = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Stage":
			mCurStage = widget.widgetGo.GetComponent<UILabel>();
			break;
		}
	}
	public override string DefaultLayer {
		get {
			return "main";
		}
	}
	public override string Displayer {
		get {
			return "Main";
		}
	}
	public override bool FullScreen {
		get {
			return true;
		}
	}
}
