/*
 * Drives the timed and server-fed widgets of the player head panel: a play-time countdown and
 * count-up, a match-wait clock that re-sends a queue query at most once a minute, a level hint
 * that hides itself after 60 seconds, and a debuff strip. Each timer comes from SteinTimer and is
 * wired to its handler through OnSteinTimerEvent. The matching Stop method unhooks, stops and
 * nulls it, so each Start should be paired with its Stop before the field is reused. Stored
 * wedding blessing data becomes fireworks and red-packet buttons that send message 1326, and these
 * show only in certain scene types. Task progress from message 1780 fills a bar and a percentage,
 * and opens the achieve UI when full.
 */
using UnityEngine;
using System.Collections.Generic;
using Albenor.Commons.Network;
using ProtoGamePlay;
using ProtoMarry;
using ProtoRole;
using ProtoCommon;

/// <summary> 玩家头像的界面 </summary>
public partial class RoleHeadUI : ASteinUIBase
{
	/// <summary>
	/// Handler for mPlayTimer. On each Progress tick it shows the whole seconds left, truncated by
	/// the int cast (59.7 left shows 59) and formatted by StringUtils.GetTimeStr. On Finished it
	/// hides the panel and tears the timer down through StopPlayTime.
	/// </summary>
	public void RefreshPlayTime(SteinTimerEvent eventType, float[] paramArray)
	{
		if (eventType == SteinTimerEvent.Progress)
		{
			var tmp = (int)mPlayTimer.LeftTime;
			mPlayTimeLabel.text = string.Format(ManualLangCommon.GetString(240022), StringUtils.GetTimeStr(tmp));
		}
		else if (eventType == SteinTimerEvent.Finished)
		{
			StopPlayTime();
		}
	}
	/// <summary>  停止游戏在线倒计时 </summary>
	public void StopPlayTime()
	{
		// The panel is hidden even when no timer is running, so a second call only hides it again.
		mPlayTimePanel.SetActive(false);
		if (mPlayTimer != null)
		{
			mPlayTimer.StopTimer();
			// The handler is unhooked before the field is nulled, so the stopped timer cannot call
			// back into this UI.
			mPlayTimer.OnSteinTimerEvent -= RefreshPlayTime;
			mPlayTimer = null;
		}
	}
	/// <summary> 开始正计时游戏在线 </summary>
	public void StartPlayClockTime()
	{
		mPlayTimePanel.SetActive(true);
		// The clock timer is created and hooked once and then reused across restarts; only
		// StopPlayClockTime drops it.
		if (mPlayClockTimer == null)
		{
			mPlayClockTimer = SteinTimer.GenerateInfinitIntervalTimer();
			mPlayClockTimer.OnSteinTimerEvent += RefreshPlayClockTime;
		}
		// Elapsed time is measured from this realtime stamp, not from the timer's parameters, so
		// Time.timeScale changes do not affect the display.
		mPlayClockStartTime = Time.realtimeSinceStartup;
		mPlayClockTimer.StartTimer();
		// Shows zero at once, so the label is not stale before the first tick arrives.
		mPlayTimeLabel.text = string.Format(ManualLangCommon.GetString(1000659), CommonTools.ConvertToMinSec(0));
	}
	/// <summary> 刷新正计时文本 </summary>
	public void RefreshPlayClockTime(SteinTimerEvent eventType, float[] paramArray)
	{
		if (eventType == SteinTimerEvent.Progress)
		{
			int value = Mathf.CeilToInt(paramArray[0]);
			// Elapsed seconds are rounded up before ConvertToMinSec formats them. For example,
			// 61.2 seconds since the start shows as 62.
			mPlayTimeLabel.text = string.Format(ManualLangCommon.GetString(1000659), CommonTools.ConvertToMinSec(Mathf.CeilToInt(Time.realtimeSinceStartup - mPlayClockStartTime)));
		}
	}
	/// <summary>  停止游戏在线计时 </summary>
	public void StopPlayClockTime()
	{
		mPlayTimePanel.SetActive(false);
		if (mPlayClockTimer != null)
		{
			mPlayClockTimer.StopTimer();
			mPlayClockTimer.OnSteinTimerEvent -= RefreshPlayClockTime;
			mPlayClockTimer = null;
		}
	}

	#region 结婚祝福的逻辑代码
	/// <summary> 保存祝福信息 </summary>
	/// <param name="c1325_MarryPartyBlessInfoRespMessage"></param>
	internal void SetWeddingBlessInfo(C1325_MarryPartyBlessInfoRespMessage c1325_MarryPartyBlessInfoRespMessage)
	{
		// The whole response is kept, and UpdateWeddingButtons treats a non-null value as the sign
		// that blessing data exists.
		weddingBlessInfo = c1325_MarryPartyBlessInfoRespMessage;

		MarryPartyBlessItem fireInfo = null;
		MarryPartyBlessItem RedInfo = null;
		// If several items share a type, the last one in blessItems wins.
		foreach (var item in weddingBlessInfo.blessItems)
		{
			if (item.type == (int)MarryPartyBlessType.FIREWORK)
			{
				fireInfo = item;
			}
			else if (item.type == (int)MarryPartyBlessType.RED_PACKET)
			{
				RedInfo = item;
			}
		}

		// One click handler serves both buttons and tells them apart by GameObject name. It first
		// calls the quest module's break-progress operation, then sends message 1326 with the
		// chosen item's type and id. A click from any other object name would send type 0 and id
		// 0.
		UIEventListener.VoidDelegate fireworksButtonClickCallBack = obj =>
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.operatBreakProgress, null);

			int type = 0;
			int id = 0;
			if (obj.name == "fireworksButton")
			{
				type = fireInfo.type;
				id = fireInfo.id;
			}
			else if (obj.name == "redPackerButton")
			{
				type = RedInfo.type;
				id = RedInfo.id;
			}

			var reqMsg = new C1326_MarryPartyBlessReqMessage();
			reqMsg.type = type;
			reqMsg.id = id;
			Notification msg = GameServerHelper.GetInstance().GetMessage(1326);
			msg.SetData(reqMsg);
			GameServerHelper.GetInstance().SendMessage(msg);
		};
		// Each button is shown only when its item exists. Its icon comes from the price token
		// type, and its label shows the price, or the text of string 51012 when the price is zero.
		GameObject fireworksButton = weddingRoot.transform.Find("fireworksButton").gameObject;
		if (fireInfo != null)
		{
			fireworksButton.gameObject.SetActive(true);
			fireworksButton.transform.Find("icon").GetComponent<UIIcon>().IconID = CommonTools.GetTokenTypeIcon(fireInfo.price.type);
			if (fireInfo.price.num == 0)
			{
				fireworksButton.transform.Find("icon/Label").GetComponent<UILabel>().text = ManualLangCommon.GetString(51012);
			}
			else
			{
				fireworksButton.transform.Find("icon/Label").GetComponent<UILabel>().text = fireInfo.price.num.ToString();
			}
		}
		else
		{
			fireworksButton.gameObject.SetActive(false);
		}

		GameObject redPackerButton = weddingRoot.transform.Find("redPackerButton").gameObject;
		if (RedInfo != null)
		{
			redPackerButton.gameObject.SetActive(true);
			redPackerButton.transform.Find("icon").GetComponent<UIIcon>().IconID = CommonTools.GetTokenTypeIcon(RedInfo.price.type);
			if (RedInfo.price.num == 0)
			{
				redPackerButton.transform.Find("icon/Label").GetComponent<UILabel>().text = ManualLangCommon.GetString(51012);
			}
			else
			{
				redPackerButton.transform.Find("icon/Label").GetComponent<UILabel>().text = RedInfo.price.num.ToString();
			}
		}
		else
		{
			redPackerButton.gameObject.SetActive(false);
		}

		// Both handlers are assigned rather than added, so each call replaces the previous closure
		// and the items it captured.
		UIEventListener.Get(fireworksButton).onClick = fireworksButtonClickCallBack;
		UIEventListener.Get(redPackerButton).onClick = fireworksButtonClickCallBack;

		UpdateWeddingButtons();

		// In the faction copy scene, if guide 10040 step 1 exists, the custom client guide
		// condition "9" is marked reached and the guide is attached to the fireworks background.
		// Completing the guide sends the same 1326 request for the fireworks item directly,
		// without the quest module call.
		if (SteinSceneManager.GetInstance().sceneType == SceneType.FactionCopyLogic && PlayerGuideManager.GetInstance().GetPlayerGuide(10040, 1) != null)
		{
			PlayerGuideManager.GetInstance().SetGuideConditionReached(PlayerGuideManager.GuideType.CustomClient, "9", true);
			PlayerGuideManager.GetInstance().NewPlayerGuideEvent(fireworksButton.transform.Find("Background").gameObject, () =>
			{
				var reqMsg = new C1326_MarryPartyBlessReqMessage();
				reqMsg.type = fireInfo.type;
				reqMsg.id = fireInfo.id;
				Notification msg = GameServerHelper.GetInstance().GetMessage(1326);
				msg.SetData(reqMsg);
				GameServerHelper.GetInstance().SendMessage(msg);
			}, 10040, 1);
		}
	}

	/// <summary>
	/// The wedding root is visible only when blessing info is stored and the current scene is
	/// MarryParty or FactionCopyLogic.
	/// </summary>
	public void UpdateWeddingButtons()
	{
		if (weddingBlessInfo == null)
		{
			weddingRoot.SetActive(false);
			return;
		}

		var markType = SteinSceneManager.GetInstance().CurSceneData.sceneType;
		if (markType == SceneType.MarryParty || markType == SceneType.FactionCopyLogic)
		{
			weddingRoot.SetActive(true);
		}
		else
		{
			weddingRoot.SetActive(false);
		}
	}
	#endregion

	#region 升级显示

	/// <summary> 展示info信息 </summary>
	/// <param name="info"></param>
	public void ShowRoleLevelMax(string info)
	{
		levelHintLabel.gameObject.SetActive(true);
		levelHintLabel.text = info;
		// Any running hint timer is unhooked and stopped first, so a new hint restarts the
		// 60-second window instead of the old timer hiding the new text early.
		if (levelHintTimer != null)
		{
			levelHintTimer.OnSteinTimerEvent -= UpdateRoleLevelMax;
			levelHintTimer.StopTimer();
		}
		levelHintTimer = SteinTimer.GenerateCountDownTimer();
		levelHintTimer.OnSteinTimerEvent -= UpdateRoleLevelMax;
		levelHintTimer.OnSteinTimerEvent += UpdateRoleLevelMax;
		levelHintTimer.StartTimer(60f);
	}

	/// <summary> 刷新升级提示 </summary>
	public void UpdateRoleLevelMax(SteinTimerEvent eventType, float[] paramArray)
	{
		// Only Finished matters, so the hint stays visible until the countdown ends.
		if (eventType != SteinTimerEvent.Finished)
		{
			return;
		}

		if (levelHintTimer != null)
		{
			levelHintTimer.OnSteinTimerEvent -= UpdateRoleLevelMax;
			levelHintTimer.StopTimer();
			levelHintTimer = null;
		}
		levelHintLabel.gameObject.SetActive(false);
	}

	#endregion

	// 开始匹配
	public void StartMatch(object param)
	{
		// The label and the periodic request both read this MatchData's name and type.
		// mMatchStartTime drives the elapsed time shown, and mMatchSendTime throttles the queue
		// query.
		mMatchData = param as MatchData;
		mMatchPanel.SetActive(true);
		mMatchInfoLabel.text = mMatchData.mName + "  " + ManualLangCommon.GetString(269);//匹配中...… 
		mMatchTimer = SteinTimer.GenerateInfinitIntervalTimer();
		mMatchTimer.OnSteinTimerEvent += UpdateMatchTime;
		mMatchTimer.StartTimer(0, 1);
		mMatchStartTime = Time.realtimeSinceStartup;
		mMatchSendTime = Time.realtimeSinceStartup;

		mMatchTimeLabel.text = string.Empty;
	}
	/// <summary> 停止匹配  参数不为null时表示匹配到</summary>
	public void StopMatch(object param)
	{
		// A non-null param means a match was found, and an alert naming it shows for 3 seconds. A
		// null param just cancels the match.
		if (param != null)
		{
			AlertHelper.Text(mMatchData.mName + ManualLangCommon.GetString(894), 3f);//匹配到...
		}
		mMatchPanel.SetActive(false);
		// The panel is hidden even when no timer is running.
		if (mMatchTimer == null)
			return;
		mMatchTimer.OnSteinTimerEvent -= UpdateMatchTime;
		mMatchTimer.StopTimer();
		mMatchTimer = null;
	}
	public void UpdateMatchTime(SteinTimerEvent eventType, float[] paramArray)
	{
		if (eventType != SteinTimerEvent.Progress)
			return;
		// Each tick shows the elapsed seconds since StartMatch, rounded up.
		mMatchInfoLabel.text = mMatchData.mName + "  " + ManualLangCommon.GetString(269) + "  " + CommonTools.ConvertToMinSec(Mathf.CeilToInt(Time.realtimeSinceStartup - mMatchStartTime));
		// Message 680 with the match type is sent at most once per 60 seconds, counted from
		// StartMatch. For example, ticks at 30 s and 59 s return here, while the tick at 60 s or
		// later sends the message and resets mMatchSendTime.
		if (Time.realtimeSinceStartup - mMatchSendTime < 60)//玩家主动发变为请求匹配间隔大于1分钟
			return;
		mMatchSendTime = Time.realtimeSinceStartup;
		// 发协议请求是否入队
		ProtoCommon.C0680_DarkDoorStateReqMessage reqMsg = new ProtoCommon.C0680_DarkDoorStateReqMessage();
		reqMsg.type = mMatchData.mType;
		Notification desMsg = GameServerHelper.GetInstance().GetMessage(680);
		desMsg.SetData(reqMsg);
		GameServerHelper.GetInstance().SendMessage(desMsg);
	}

	/// <summary> 玩家的buff发生改变时的响应函数 </summary>
	public void OnRoleBuffChange(BuffChangeType type, GameBuff buff)
	{
		// Buffs without an icon are ignored entirely, including the container refresh below.
		if (buff.icon <= 0) return; // icon不出现的，没必要显示
		//影响负面状态的都放进来，先保存，再重建Container
		if (buff.reading)
		{
			// Only buffs with reading set change DebuffList. On Add, an existing entry is removed
			// and re-appended, so a re-added buff moves to the end without being duplicated.
			switch (type)
			{
				case BuffChangeType.Add:
					if (DebuffList.Contains(buff)) DebuffList.Remove(buff);
					DebuffList.Add(buff);
					break;
				case BuffChangeType.Remove:
					if (DebuffList.Contains(buff)) DebuffList.Remove(buff);
					break;
				default: break;
			}
		}
		// The display object follows whether the list is empty. The container is cleared and
		// rebuilt from the list on every call that passes the icon check.
		if (DebuffList.Count > 0 && !DebuffDisplayObj.activeSelf)
			DebuffDisplayObj.SetActive(true);
		else if (DebuffList.Count == 0 && DebuffDisplayObj.activeSelf)
			DebuffDisplayObj.SetActive(false);
		DebuffDisplayContainer.container.Clear();
		DebuffDisplayContainer.SetContents(DebuffList.ToArray());
	}

	#region 任务进度

	/// <summary>
	/// A null param leaves the current state unchanged. Otherwise this stores message 1780 and
	/// shows the panel unless notShowGamePlay is set. It then sets the icon sprite from iconId and
	/// applies curNum through UpdateTaskArchieve.
	/// </summary>
	public void RefreshTaskArchieve(object param)
	{
		if (param == null)
			return;
		mMsg1780 = param as C1780_GamePlayNotifyMessage;
		mTaskArchievePanel.SetActive(!SteinSceneManager.GetInstance().notShowGamePlay);
		if (mTaskArchieveIcon != null)
		{
			mTaskArchieveIcon.spriteName = mMsg1780.iconId.ToString();
			mTaskArchieveIcon.MakePixelPerfect();
		}
		UpdateTaskArchieve(mMsg1780.curNum);
		Load3DCharacter(mMsg1780.shapeItem);
	}

	public void UpdateTaskArchieve(int cur)
	{
		if (mMsg1780 == null)
			return;
		// The count is written back into the stored message, so later readers see the latest
		// value.
		mMsg1780.curNum = cur;
		// The percentage uses integer division: cur 7 of maxNum 9 gives 700 / 9 = 77%. At or above
		// max it shows 100%. At max, the alpha tween restarts and, if plate is set, the achieve UI
		// opens automatically.
		if (cur >= mMsg1780.maxNum)
			mTaskArchieveLabel.text = "100%";
		else
			mTaskArchieveLabel.text = cur * 100 / mMsg1780.maxNum + "%";
		mTaskArchieveBar.fillAmount = cur * 1f / mMsg1780.maxNum;
		if (mMsg1780.curNum < mMsg1780.maxNum)
			mTaskTweeenAlpha.enabled = false;
		else
		{
			mTaskTweeenAlpha.enabled = true;
			mTaskTweeenAlpha.ResetToBeginning();
			if (mMsg1780.plate)
				OnClickTaskArchieve(null);
		}
	}

	public void CloseTaskArchieve()
	{
		mTaskArchievePanel.SetActive(false);
		// Clearing mMsg1780 makes later UpdateTaskArchieve calls and clicks do nothing until a new
		// message arrives.
		mMsg1780 = null;
	}

	public void OnClickTaskArchieve(GameObject obj)
	{
		if (mMsg1780 != null)
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_TASK_ACHIEVE, mMsg1780);
	}

	private void Load3DCharacter(ShapeItem shape)
	{
	}
	#endregion


	#region 修胡子的流氓动作
	private void CheckStumBug()
	{
		// If the role has any of the listed states, this sends message 1565 carrying the player's
		// current ActorState.
		if (RoleCharacter.GetInstance().HaveState(282853)
		|| RoleCharacter.GetInstance().HaveState(266240)
		|| RoleCharacter.GetInstance().HaveState(282854)
		|| RoleCharacter.GetInstance().HaveState(7))
		{
			var reqMsg = new C1565_RoleStateCheckReqMessage();
			reqMsg.state = RoleCharacter.GetInstance().RolePlayer.ActorState;
			Notification msg = GameServerHelper.GetInstance().GetMessage(1565);
			msg.SetData(reqMsg);
			GameServerHelper.GetInstance().SendMessage(msg);
		}
	}
	#endregion

	#region 君王竞选的头像底下的选票展示
	/// <summary>
	/// Hides the exp bar label while UI 4 of module 7 or UI 8 of module 26 is open.
	/// OnModuleUICloseInvoke shows it again when either of them closes.
	/// </summary>
	void OnModuleUIOpenInvoke(ASteinModuleBase pModule, ASteinUIBase pUI)
	{
		// 君王竞选和开店拍卖界面不展示经验条.
		if ((pModule.ModuleID == 7 && pUI.UIIndex == 4) ||
			(pModule.ModuleID == 26 && pUI.UIIndex == 8))
		{
			expBarLabel.gameObject.SetActive(false);
		}
	}
	void OnModuleUICloseInvoke(int nModule, int uiIndex)
	{
		// When UI 10 or 11 of module 73 closes, any pending mMsg1862 or mHeartUp held by
		// FellowManager is passed to SPECIAL_UI_ADD and then cleared, so each is shown once. The
		// return skips the exp bar check.
		if (nModule == 73 && ( uiIndex == 11 || uiIndex == 10))
		{
			if (FellowManager.GetInst().mMsg1862 != null)
			{
				SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPECIAL_UI_ADD, FellowManager.GetInst().mMsg1862);
				FellowManager.GetInst().mMsg1862 = null;
			}
			if (FellowManager.GetInst().mHeartUp != null)
			{
				SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPECIAL_UI_ADD, FellowManager.GetInst().mHeartUp);
				FellowManager.GetInst().mHeartUp = null;
			}
			return;
		}
		if ((nModule == 7 && uiIndex == 4) ||
			(nModule == 26 && uiIndex == 8))
		{
			expBarLabel.gameObject.SetActive(true);
		}
	}
	#endregion
}

/// <summary> 匹配需求数据 </summary>
public class MatchData
{
	/// <summary>
	/// mType is sent as the type of message 680, and mName appears in the match label and alerts.
	/// </summary>
	public int mType = 0;
	public string mName;
}

/// <summary> 玩家改变的战斗力专用数据对象 </summary>
public class RoleHeadData
{
	/// <summary>
	/// Static, so one value is shared across the whole process rather than held per instance.
	/// </summary>
	public static int fightVaule = 0;
}
