/*
 * Shows the outcome of a team climb stage from a C1533 notification: win or failure, the stage
 * reached, rewards, extra rewards and a status text. For the team leader it starts a countdown
 * that sends the C1534 continue request automatically when it finishes. The continue and leave
 * handlers each send their request and close the panel. The timer is detached and stopped both in
 * OnStop and before any restart, so at most one timer drives the label.
 */
using UnityEngine;
using LormeZa;

public class HeartTowerResultUI : ASteinUIBase
{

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

	#region UIWidget

	private GameObject mFailure;
	private GameObject mWin;
	private GameObject mRewardObj;
	private GameObject mExRewardObj;
	private ContainerWidget mRewardContainer;
	private ContainerWidget mExRewardContaienr;
	private ButtonWidget mExitBtn;
	private ButtonWidget mNextBtn;
	private UIGrid mButtonGrid;
	private UIGrid mRewardGrid;
	private UILabel mNextLabel;
	private UILabel mStageLabel;

	private UILabel mFailInfo;
	#endregion

	/// <summary>
	/// Non-null only while a leader countdown exists. It is cleared in OnStop and replaced in
	/// StartCountDown.
	/// </summary>
	private SteinTimer mContinueTimer;
	/// <summary>
	/// Kept so that StartCountDown can read continueWaitTime after RefreshPanel stores it.
	/// </summary>
	private ProtoClimbTeam.C1533_ClimbTeamRewardNotifyMessage mPanelData;

	#region implemented abstract members of ASteinUIBase

	public override void OnOpenBegin ()
	{

	}
	#endregion

	#region implemented abstract members of CSteinObject

	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		switch(widget.widgetGo.name)
		{
			case "Win":
				mWin = widget.widgetGo;
				break;
			case "Failure":
				mFailure = widget.widgetGo;
				break;
			case "AwardTitle":
				mRewardObj = widget.widgetGo;
				break;
			case "ExAwardTitle":
				mExRewardObj = widget.widgetGo;
				break;
			case  "NextBtn":
				mNextBtn = widget as ButtonWidget;
				break;
			case "ExitBtn":
				mExitBtn = widget as ButtonWidget;
				break;
			case "ButtonGrid":
				mButtonGrid = widget.widgetGo.GetComponent<UIGrid>();
				break;
			case "RewardGrid":
				mRewardGrid = widget.widgetGo.GetComponent<UIGrid>();
				break;
			case "StageLabel":
				mStageLabel = (widget as SUILableWidget).lable;
				break;
			case "NextLabel":
				mNextLabel = (widget as SUILableWidget).lable;
				break;
			case "AwardContain":
				mRewardContainer =(widget as ContainerWidget);
				break;
			case "ExAwardContain":
				mExRewardContaienr = (widget as ContainerWidget);
				break;
			case "failureInfo":
				mFailInfo = (widget as SUILableWidget).lable;
				break;
		}
	}

	#endregion



	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
		// One loaded prefab is shared by both reward containers.
		SimpleGoodsItem good = Module.LoadGameObject("simple_goods_item").EnsureComponent<SimpleGoodsItem>();
		mRewardContainer.SetPrefab(good);
		mExRewardContaienr.SetPrefab(good);
	}
	#region implemented abstract members of ASteinUIBase

	public override void OnStart (object param = null)
	{
		RefreshPanel(param as ProtoClimbTeam.C1533_ClimbTeamRewardNotifyMessage);

	}

	public override void OnStop (object param = null)
	{
		base.OnStop (param);
		if (mContinueTimer != null) {
			mContinueTimer.OnSteinTimerEvent -= OnContinueTimerInvoke;
			mContinueTimer.StopTimer();
			mContinueTimer = null;
		}
	}
	#endregion

	void RefreshPanel(ProtoClimbTeam.C1533_ClimbTeamRewardNotifyMessage msg)
	{
		mPanelData = msg;
		// type 1 shows the win art and type 2 the failure art. Any other value hides both.
		mWin.SetActive(msg.type == 1);
		mFailure.SetActive(msg.type == 2);
		mStageLabel.text = string.Format(ManualLangCommon.GetString(1000987), msg.layer);
		//next stage button isLeader && layer < max
		mNextBtn.widgetGo.SetActive(msg.isLeader == true && msg.layer < msg.maxLayer && msg.type == 1);
		mButtonGrid.Reposition();

		var goods = CommonTools.GetItemCell(msg.rewardItem);
		// A null or empty reward list hides both the title and the container instead of clearing
		// it.
		if (goods != null && goods.Count > 0) {
			mRewardContainer.container.Clear();
			mRewardContainer.SetContents(goods.ToArray());
			mRewardContainer.container.Reposition();
			mRewardObj.SetActive(true);
			mRewardContainer.widgetGo.SetActive(true);
		} else {
			mRewardObj.SetActive(false);
			mRewardContainer.widgetGo.SetActive(false);
		}
		var exgoods = CommonTools.GetItemCell(msg.extraRewardItem);
		if (exgoods != null && exgoods.Count > 0) {
			mExRewardContaienr.container.Clear();
			mExRewardContaienr.SetContents(exgoods.ToArray());
			mExRewardContaienr.container.Reposition();
			mExRewardContaienr.widgetGo.SetActive(true);
			mExRewardObj.SetActive(true);
		} else {
			mExRewardContaienr.widgetGo.SetActive(false);
			mExRewardObj.SetActive(false);
		}
		mRewardGrid.Reposition();
		// Failure shows the server's failTips. A win whose reward container holds no cells shows a
		// localized string. Every other case clears the text.
		if (msg.type == 2) {
			mFailInfo.text = msg.failTips;
		} else if (msg.type == 1 && mRewardContainer.container.Count == 0) {
			mFailInfo.text = ManualLangCommon.GetString(1000768);
		} else {
			mFailInfo.text = string.Empty;
		}

		// Only the leader gets the automatic continue; other players must use the buttons.
		if (msg.isLeader)
			StartCountDown();
	}

	void StartCountDown()
	{
		// The old timer is detached before it is stopped, so it cannot call into this panel after
		// being replaced.
		if (mContinueTimer != null) {
			this.mContinueTimer.OnSteinTimerEvent -= OnContinueTimerInvoke;
			this.mContinueTimer.StopTimer();
			this.mContinueTimer = null;
		}

		mContinueTimer = SteinTimer.GenerateCountDownTimer();
		mContinueTimer.OnSteinTimerEvent += OnContinueTimerInvoke;
		// Counts down from the server-provided continueWaitTime.
		mContinueTimer.StartTimer(mPanelData.continueWaitTime, 1);
	}

	void OnContinueTimerInvoke(SteinTimerEvent eventType, params float[]  paramArray)
	{
		// Truncates the remaining time to whole seconds and turns negatives into 0. For example,
		// 2.7 becomes 2 and -1.5 becomes 0.
		int sec = (int)(mContinueTimer.LeftTime) >= 0 ? (int)mContinueTimer.LeftTime : 0;
		switch (eventType) 
		{
			case SteinTimerEvent.UpdateTimer:
				mNextLabel.text = string.Format(ManualLangCommon.GetString(1000990),sec);
				break;
			case SteinTimerEvent.TimerFinished:
				mNextLabel.text =  string.Format(ManualLangCommon.GetString(1000990),sec);
				// When the timer finishes, the label shows the final seconds and the panel
				// continues exactly as if the leader had clicked continue.
				OnContinueClick();
				break;
		}
	}


	public void OnContinueClick()
	{
		// The continue request carries no fields. The message id 1534 matches the class number,
		// and the panel closes right after sending.
		ProtoClimbTeam.C1534_ClimbTeamContinueReqMessage req = new ProtoClimbTeam.C1534_ClimbTeamContinueReqMessage();
		Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(1534);
		notification.SetData(req);
		GameServerHelper.GetInstance().SendMessage(notification);
		SelfClose();
	}

	public void OnLeaveClick()
	{
		// The leave request (id 1535) is also empty and closes the panel.
		ProtoClimbTeam.C1535_ClimbTeamLeaveReqMessage req = new ProtoClimbTeam.C1535_ClimbTeamLeaveReqMessage();
		Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(1535);
		notification.SetData(req);
		GameServerHelper.GetInstance().SendMessage(notification);
		SelfClose();
	}
}
