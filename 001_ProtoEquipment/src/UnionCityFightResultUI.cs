/*
 * Shows the end-of-battle result: the player score list, the single city result and an
 * early-finish tip. It then leaves the battle map when a countdown of 15 ends, or sooner through
 * the leave button. Opening hides the common UI, the simple quest UI and the battle UI, and OnStop
 * stops the countdown and shows them again, so the two stay paired. Leaving sends a map exit
 * request and then closes this UI.
 */
using System;
using UnityEngine;
using Albenor.Commons.Network;

public class UnionCityFightResultUI:ASteinUIBase
{
	private ContainerWidget mPlayerContainer;
	private ContainerWidget mCityContainer;
	private ButtonWidget mLeaveBtn;
	private UILabel mRemain;
	private GameObject mEaryFinishTip;
	private ProtoGuildBattle.C1830_GuildBattleResultNotifyMessage resultData;
	private SteinTimer mLeaveTimer;
	public override string DefaultLayer{
		get{
			return "main";
		}
	}
	public override string Displayer{
		get{
			return "Main";
		}
	}
	public override void OnOpenBegin ()
	{
	}
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		switch (widget.widgetGo.name) {
		case "leaveBtn":
			mLeaveBtn = widget as ButtonWidget;
			break;
		case "remainTime":
			mRemain = (widget as SUILableWidget).lable;
			break;
		case "playerContainer":
			mPlayerContainer = widget as ContainerWidget;
			break;
		case "cityContainer":
			mCityContainer = widget as ContainerWidget;
			break;
		case "earlyTipObj":
			mEaryFinishTip = widget.widgetGo;
			break;
		}
	}
	/// <summary>
	/// Both containers build their rows from the prefabs loaded here, so this must run before
	/// OnStart fills them.
	/// </summary>
	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
		UnionCityFightResult_CityItem cityTiem = SteinGeneralUtils.EnsureComponent<UnionCityFightResult_CityItem>(
			this.Module.LoadGameObject("result_city_item")
			);
		mCityContainer.SetPrefab(cityTiem);
		UnionCityFightResult_playerItem playerItem = SteinGeneralUtils.EnsureComponent<UnionCityFightResult_playerItem>(
			this.Module.LoadGameObject("result_player_item")
			);
		mPlayerContainer.SetPrefab(playerItem);
	}
	public override void OnStart (object param = null)
	{
		// The hiding happens before the null check, so even an open without result data hides
		// these UIs until OnStop.
		CommonTools.ShowOrHideUI (false);
		SteinModuleManager.GetInstance ().HideOrShowUI (XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE, false);
		SteinModuleManager.GetInstance ().HideOrShowUI (UnionCityFightModule.MODULE_ID,UnionCityFightModule.UI_ID_BATTLE, false);
		if (null == param) {
			return;
		}
		resultData = param as ProtoGuildBattle.C1830_GuildBattleResultNotifyMessage;
		mPlayerContainer.container.Clear ();
		mPlayerContainer.SetContents (resultData.scoreItems.ToArray ());
		mPlayerContainer.container.Reposition ();
		mCityContainer.container.Clear ();
		// The single city result is wrapped in a one-element array because SetContents takes an
		// array.
		mCityContainer.SetContents (new ProtoGuildBattle.GuildBattleCityResultItem[]{ resultData.item});
		mCityContainer.container.Reposition ();
		StartLeaveTimer ();
		mEaryFinishTip.SetActive (resultData.early);
	}
	public override void OnStop (object param = null)
	{
		base.OnStop (param);
		if (null != mLeaveTimer) {
			mLeaveTimer.StopTimer ();
			mLeaveTimer = null;
		}
		CommonTools.ShowOrHideUI (true);
		SteinModuleManager.GetInstance ().HideOrShowUI (XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE, true);
		SteinModuleManager.GetInstance ().HideOrShowUI (UnionCityFightModule.MODULE_ID,UnionCityFightModule.UI_ID_BATTLE, true);
	}
	/// <summary>
	/// 开始离开倒计时
	/// </summary>
	private void StartLeaveTimer(){
		// Any earlier timer is unsubscribed and stopped first, so a repeated start does not fire
		// the leave handler twice.
		if (null != mLeaveTimer) {
			mLeaveTimer.OnSteinTimerEvent -= OnLeaveTimerEvent;
			mLeaveTimer.StopTimer ();
			mLeaveTimer = null;
		}
		mLeaveTimer = SteinTimer.GenerateCountDownTimer();
		mLeaveTimer.OnSteinTimerEvent += OnLeaveTimerEvent;
		// Counts down from 15; the leave button can leave before it ends.
		mLeaveTimer.StartTimer(15,0);
	}
	private void OnLeaveTimerEvent(SteinTimerEvent eventType, params float[] paramArray)
	{
		switch (eventType)
		{
		case SteinTimerEvent.TIMER_START:
			NGUITools.SetActive(mRemain.gameObject, true);
			break;
		case SteinTimerEvent.TIMER_FINISHED:
			NGUITools.SetActive(mRemain.gameObject, false);
			SendQuitInstanceMsg();
			break;
		}
		// The remaining-time label is rewritten after every timer event, using the whole part of
		// LeftTime.
		mRemain.text = String.Format(ManualLangCommon.GetString(1000927),(int)mLeaveTimer.LeftTime);
	}
	public void OnLeaveClick(){
		SendQuitInstanceMsg ();
	}
	/// <summary>
	/// 请求离开副本消息
	/// </summary>
	private void SendQuitInstanceMsg()
	{
		ProtoMap.C0212_MapExitReqMessage r = new ProtoMap.C0212_MapExitReqMessage();
		Notification notification = GameServerHelper.GetInstance().GetMessage(212);
		notification.SetData(r);
		GameServerHelper.GetInstance().SendMessage(notification);



		// Closes this UI right after sending, without waiting for the server's reply.
		SelfClose ();
	}
}
