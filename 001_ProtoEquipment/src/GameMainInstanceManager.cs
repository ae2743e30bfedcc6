/*
 * Routes server notifications about instances, raids, guild altars, the match-three mode and
 * hide-and-seek to client UI modules. Startup attaches OnMessageReceived to the game server
 * connector and Terminate detaches it. In between, each notification is switched on its negated
 * command id, its payload is decoded with GetData, and a handler opens, closes or calls a module
 * through SteinModuleManager or shows alert text. The only state shared across calls is
 * mInstanceSuccessMsg, which carries an instance result across a cinematic until
 * OnInstanceCinemaEnd shows it. Handled notifications are marked used, and exceptions are logged
 * rather than rethrown.
 */
using System;
using UnityEngine;
using ProtoInstance;
using Albenor.Commons.Network;
using ProtoGuildAltar;
using ProtoHideAndSeek;

/// <summary>
/// Singleton dispatcher with a private constructor, so the only instance is the one built lazily by
/// GetInstance; all handlers are reached through OnMessageReceived once Startup has subscribed it.
/// </summary>
public sealed class GameMainInstanceManager
{
    /// <summary>
    /// Passed as a raw module id to CallModule in ProcessInstanceMatchMessage, where it is paired
    /// with a UI constant from DefineHuangYe as the command.
    /// </summary>
    private const int MODULE_MATCH_STATE = 71;
    /// <summary>
    /// Command value sent to the HappyClear module by ProcessInstanceTowerUI when the current scene
    /// is SANXIAO.
    /// </summary>
    private const int CMD_MATCH_THREE_TOWER_INFO = 1;

    /// <summary>
    /// Created on the first GetInstance call; every later call returns this same object.
    /// </summary>
    private static GameMainInstanceManager mInstance;
    /// <summary>
    /// Holds an instance result while its success cinematic plays; written by
    /// ProcessPassInstanceSuccessMessage and read and cleared by OnInstanceCinemaEnd once the
    /// matching movie ends.
    /// </summary>
    public C0625_InstanceResultNotifyMessage mInstanceSuccessMsg;

    private GameMainInstanceManager() { }

    /// <summary>
    /// The null check runs on every call, so the object is built only once and later calls return
    /// the stored instance.
    /// </summary>
    public static GameMainInstanceManager GetInstance()
    {
        if (mInstance == null) mInstance = new GameMainInstanceManager();
        return mInstance;
    }

    /// <summary>
    /// Pair each Startup with one Terminate: two Startup calls add the handler twice, and every
    /// handled notification is then dispatched twice.
    /// </summary>
    public void Startup()
    {
        GameServerHelper.GetInstance().Connector.MessageReceived += OnMessageReceived;
    }

    /// <summary>
    /// Removes one subscription added by Startup; if none is attached, the C# event removal does
    /// nothing.
    /// </summary>
    public void Terminate()
    {
        GameServerHelper.GetInstance().Connector.MessageReceived -= OnMessageReceived;
    }

    /// <summary>
    /// Single entry point for all notifications from the connector; it decodes the payload for the
    /// matched id and hands it to the handler for that id.
    /// </summary>
    public void OnMessageReceived(Albenor.Commons.Network.IConnector connector, Albenor.Commons.Network.Notification notification)
    {
        // Wraps decoding and every handler, so a failure in one message is logged and does not
        // reach the connector.
        try
        {
            bool used = true;
            // Ids are matched negated, so a notification whose CommandId is -625 reaches case 625
            // and ProcessPassInstanceSuccessMessage, while a positive 625 becomes -625 and falls
            // to default.
            switch (-notification.CommandId)
            {
                case 621:
                    ProcessGeneralInstanceListMessage(notification.GetData<C0621_InstanceTeamRespMessage>());
                    break;

                case 625:
                    ProcessPassInstanceSuccessMessage(notification.GetData<C0625_InstanceResultNotifyMessage>());
                    break;
                case 623:
                    ProcessInstanceEntryMessage(notification.GetData<C0623_InstanceEnterRespMessage>());
                    break;
                case 624:
                    processInstanceResetMessage(notification.GetData<C0624_InstanceTimesBuyRespMessage>());
                    break;
                case 619:
                    ProcessInstanceWaveNofify(notification.GetData<C0619_InstanceWaveNotifyMessage>());
                    break;
                case 629:
                    ProcessInstanceGradeStateChange(notification.GetData<C0629_InstanceGradedUpdateNotifyMessage>());
                    break;
                case 670:
                    ProcessInstanceEntryCountDownNotify(notification.GetData<C0670_InstanceEntryCountDownNotifyMessage>());
                    break;
                case 669:
                    ProcessInstancePhaseNotify(notification.GetData<C0669_InstancePhaseNotifyMessage>());
                    break;
                case 672:
                    ProcessInstanceEntryCanelNotify(notification.GetData<C0672_InstanceTeamEntryCancelNotifyMessage>());
                    break;
                case 673:
                    ProcessInstanceMatchMessage(notification.GetData<C0673_InstanceMatchRespMessage>());
                    break;
                case 617:
                    ProcessCopyDetail(notification.GetData<C0617_InstanceDailyRespMessage>());
                    break;
                case 674:
                    ProcessCopyDetailGuide(notification.GetData<C0674_InstanceBossInfoRespMessage>());
                    break;
                case 676:
                    ProcessInstanceTowerUI(notification.GetData<C0676_InstancePersonaliseNotifyMessage>());
                    break;
                case 677:
                    ProcessInstanceInfoReq(notification.GetData<C0677_InstanceInfoRespMessage>());
                    break;
                case 2050:
                    ProcessInstanceGoal(notification.GetData<C2050_InstanceHelpSyncNotifyMessage>());
                    break;
				case 2051:
					ProcessInstanceGoalConditionUpdate(notification.GetData<C2051_InstanceHelpUpdateNotifyMessage>());
					break;
				case 2053:
					ProcessInstanceWeekData(notification.GetData<C2053_InstanceStatDataRespMessage>());
					break;
				case 2054:
					ProcessInstanceAuctionPanel(notification.GetData<C2054_InstanceAuctionPanelRespMessage>());
					break;
				case 2055:
					ProcessInstanceAuction(notification.GetData<C2055_InstanceAuctionNotifyMessage>());
					break;
				case 2057:
					ProcessInstanceAuctionClose(notification.GetData<C2057_InstanceAuctionCloseNotifyMessage>());
					break;
				case 2058:
					ProcessInstanceWeekRecruit(notification.GetData<C2058_InstanceSubsRespMessage>());
					break;
                case 1840:
                    ProcessGuildAltarPanel(notification.GetData<C1840_GuildAltarPanelRespMessage>());
                    break;
                case 1842:
                    ProcessGuildAltarRank(notification.GetData<C1842_GuildAltarRankNotifyMessage>());
                    break;
                case 1843:
                    ProcessGuildAltarAward(notification.GetData<C1843_GuildAltarRewardShowRespMessage>());
                    break;
                case 1844:
                    ProcessGuildAltarBattle(notification.GetData<C1844_GuildAltarInfoNotifyMessage>());
                    break;
                case 1845:
                    ProcessGuildAltarResult(notification.GetData<C1845_GuildAltarResultNotifyMessage>());
                    break;
                case 1846:
                    ProcessGuildAltarResult2(notification.GetData<C1846_GuildAltarDayResultNotifyMessage>());
                    break;
                case 1847:
                    ProcessGuildAltarDps(notification.GetData<C1847_GuildAltarGuildRankNotifyMessage>());
                    break;

				case 1736:
					ProcessMatchThreeNotify(notification.GetData<ProtoMatchThree.C1736_MatchThreeNotifyMessage>());
					break;
				case 1790:
					ProcessMatchThreePanel(notification.GetData<ProtoMatchThree.C1790_MatchThreePanelRespMessage>());
					break;
				case 1792:
					ProcessMatchThreeEnter(notification.GetData<ProtoMatchThree.C1792_MatchThreeEnterNotifyMessage>());
					break;
				case 1793:
					ProcessMatchThreeScore(notification.GetData<ProtoMatchThree.C1793_MatchThreeChangeScoreNotifyMessage>());
					break;
				case 1794:
					ProcessMatchThreeCD(notification.GetData<ProtoMatchThree.C1794_MatchThreeFunctionRespMessage>());
					break;
				case 1795:
					ProcessMatchThreeResult(notification.GetData<ProtoMatchThree.C1795_MatchThreeResultNotifyMessage>());
					break;
				case 1796:
					ProcessMatchThreeMatchApply(notification.GetData<ProtoMatchThree.C1796_MatchThreeApplyRespMessage>());
					break;
				case 1797:
					ProcessMatchThreeMatchCancle(notification.GetData<ProtoMatchThree.C1797_MatchThreeApplyCancelRespMessage>());
					break;
				case 1798:
					ProcessMatchThreeEnterNotify(notification.GetData<ProtoMatchThree.C1798_MatchThreeEnterNotifyMessage>());
					break;

                case 1890:
                    ProcessHideAndSeekPanel(notification.GetData<ProtoHideAndSeek.C1890_HideAndSeekPanelRespMessage>());
                    break;
                case 1891:
                    ProcessHideAndSeekHelp(notification.GetData<ProtoHideAndSeek.C1891_HideAndSeekTipsRespMessage>());
                    break;
                case 1892:
                    ProcessHideAndSeekCloseTips(notification.GetData<ProtoHideAndSeek.C1892_HideAndSeekEventInfoEndRespMessage>());
                    break;
                case 1893:
                    ProcessHideAndSeekReady(notification.GetData<ProtoHideAndSeek.C1893_HideAndSeekReadyRespMessage>());
                    break;
                case 1894:
                    ProcessHideAndSeekUpdate(notification.GetData<ProtoHideAndSeek.C1894_HideAndSeekInfoRespMessage>());
                    break;
                case 1895:
                    ProcessHideAndSeekEvent(notification.GetData<ProtoHideAndSeek.C1895_HideAndSeekEventRespMessage>());
                    break;
                case 1896:
                    ProcessHideAndSeekEvent3(notification.GetData<ProtoHideAndSeek.C1896_HideAndSeekEvent3RespMessage>());
                    break;
                case 1897:
                    ProcessHideAndSeekResult(notification.GetData<ProtoHideAndSeek.C1897_HideAndSeekRewardRespMessage>());
                    break;
                case 1898:
                    ProcessHideAndSeekRankAwardPanel(notification.GetData<ProtoHideAndSeek.C1898_HideAndSeekRankRewardRespMessage>());
                    break;
                case 1899:
                    ProcessHideAndSeekUpdateNum(notification.GetData<ProtoHideAndSeek.C1899_HideAndSeekNpcNumRespMessage>());
                    break;

				// Ids not listed leave used false, so the notification is not marked.
				default:
					used = false;
					break;
			}
            // MarkUsed runs only after the handler returns; if decoding or the handler throws,
            // control jumps to the catch and the notification stays unmarked.
            if (used)
                notification.MarkUsed();
        }
        catch (Exception e)
        {
            // A null notification throws at the switch and lands here; the logged id is then 0
            // instead of a dereference that would throw again.
            Debug.LogErrorFormat("OnMessageReceived CommandID:{0} Error:{1}", notification == null ? 0 : notification.CommandId, e);
        }
    }

    /// <summary>
    /// countType 0 opens the single-player detail UI; any other value opens the team detail UI, and
    /// the message is passed as the UI argument either way.
    /// </summary>
    void ProcessGeneralInstanceListMessage(C0621_InstanceTeamRespMessage notify)
    {
        if (notify.countType == 0)
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.UI_COPY_DETAIL, notify);
        else
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.UI_COPY_TEAM_DETAIL, notify);
    }

    /// <summary>
    /// A true state means entry succeeded and nothing is shown; only a failed entry displays
    /// failInfo through AlertHelper.Text.
    /// </summary>
    void ProcessInstanceEntryMessage(C0623_InstanceEnterRespMessage notify)
    {
        if (notify.state) return;
        AlertHelper.Text(notify.failInfo, 3.0f);
    }

    /// <summary>
    /// Status 1 sends the INSTANCE_RESTART command with the whole message to the instance module;
    /// any other status only shows the info text.
    /// </summary>
    void processInstanceResetMessage(C0624_InstanceTimesBuyRespMessage notify)
    {
        if (notify.status == 1)
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_RESTART, notify));
        else
            AlertHelper.Text(notify.info, 3.0f);
    }

    /// <summary>
    /// Acts only in the CopyLogic, TowerLogic, WanYao and Week scene types; in any other scene the
    /// message is dropped and mInstanceSuccessMsg keeps its previous value.
    /// </summary>
    public void ProcessPassInstanceSuccessMessage(C0625_InstanceResultNotifyMessage notify)
    {
        if (SteinSceneManager.GetInstance().CurSceneData.sceneType != SceneType.CopyLogic
            && SteinSceneManager.GetInstance().CurSceneData.sceneType != SceneType.TowerLogic
            && SteinSceneManager.GetInstance().CurSceneData.sceneType != SceneType.WanYao
            && SteinSceneManager.GetInstance().CurSceneData.sceneType != SceneType.Week)
        {
            return;
        }

        // Stored before either branch, so OnInstanceCinemaEnd can find it after the movie; the
        // direct branch below does not clear it.
        mInstanceSuccessMsg = notify;

        // A positive movieId defers the result screen until that cinematic ends; zero or negative
        // shows the result at once.
        if (notify.movieId > 0)
        {
            // Removing before adding keeps at most one subscription even if an earlier cinematic
            // never ended; removing an unattached handler does nothing in C#.
            CinemaManager.instance.OnCinemeEndInvoke -= OnInstanceCinemaEnd;
            CinemaManager.instance.OnCinemeEndInvoke += OnInstanceCinemaEnd;
            CinemaManager.instance.Execute(notify.movieId, (int)EMovieCommand.SuccessCinematic);
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_RESULT, notify)); 
        }
    }

    /// <summary>
    /// Detaches itself on any cinematic end, then shows the result only if the ended id matches the
    /// stored movieId. For example, with movieId 5 an end with id 5 sends INSTANCE_RESULT and
    /// clears the field, while an end with id 7 detaches the handler and shows nothing.
    /// </summary>
    private void OnInstanceCinemaEnd(int id)
    {
        CinemaManager.instance.OnCinemeEndInvoke -= OnInstanceCinemaEnd;
        if (GameMainInstanceManager.GetInstance().mInstanceSuccessMsg != null
            && id == GameMainInstanceManager.GetInstance().mInstanceSuccessMsg.movieId)
        {
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_RESULT, GameMainInstanceManager.GetInstance().mInstanceSuccessMsg));
            // Cleared after sending so a later, unrelated cinematic end finds null and does not
            // show the same result again.
            GameMainInstanceManager.GetInstance().mInstanceSuccessMsg = null;
        }
    }

    //波次
    private void ProcessInstanceWaveNofify(C0619_InstanceWaveNotifyMessage notify)
    {
        // Opens the wave count-down view in the role-head module with the wave message as its
        // argument.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.INSTANCE_WAVE_COUNT_DOWN, notify);
    }

    //评分状态改变通知
    private void ProcessInstanceGradeStateChange(C0629_InstanceGradedUpdateNotifyMessage notify)
    {
        // Forwards the grading change to the instance module as a GRADE_NOTIFY command carrying
        // the message.
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.GRADE_NOTIFY, notify));
    }

    /// <summary>
    /// Opens the entry count-down tip and tells the role-head module to stop its play timer;
    /// ProcessInstanceEntryCanelNotify later closes the same tip UI.
    /// </summary>
    private void ProcessInstanceEntryCountDownNotify(C0670_InstanceEntryCountDownNotifyMessage notify)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.COUNT_DOWN_TIP_UI, notify);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.PLAYTIME_STOP, null);
    }

    private void ProcessInstancePhaseNotify(C0669_InstancePhaseNotifyMessage notify)
    {
        // Passes the phase message to the role-head module to add its special UI element.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPECIAL_UI_ADD, notify);
    }

    /// <summary>
    /// Shows the cancel reason in a single-button alert, then closes the count-down tip opened by
    /// ProcessInstanceEntryCountDownNotify.
    /// </summary>
    private void ProcessInstanceEntryCanelNotify(C0672_InstanceTeamEntryCancelNotifyMessage notify)
    {
        AlertData alertData = new AlertData();
        alertData.alertType = AlertType.SingleBtn;
        alertData.content = notify.info;
        AlertManager.GetInstance().ShowAlert(alertData);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.COUNT_DOWN_TIP_UI, null);
    }

    /// <summary>
    /// Updates match state in the instance module and in module 71, then starts or stops the
    /// role-head match indicator: matchState 1 sends MATCH_START with a MatchData built from
    /// darkType and instanceName, and any other value sends MATCH_STOP.
    /// </summary>
    private void ProcessInstanceMatchMessage(C0673_InstanceMatchRespMessage notify)
    {
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.MATCH_STATE, notify));
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.MATCH_STATE, notify));
        SteinModuleManager.GetInstance().CallModule(MODULE_MATCH_STATE, XBModuleDefine.DefineHuangYe.UI_UNION_HUNTER_MATCH, notify);
        if (notify.matchState == 1)
        {
            MatchData md = new MatchData();
            md.mType = notify.darkType;
            md.mName = notify.instanceName;
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.MATCH_START, md);
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.MATCH_STOP, null);
        }
    }

    /// <summary>
    /// Same countType rule as ProcessGeneralInstanceListMessage: 0 opens the detail UI and any
    /// other value opens the team detail UI.
    /// </summary>
    private void ProcessCopyDetail(C0617_InstanceDailyRespMessage notify)
    {
        if (notify.countType == 0)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.UI_COPY_DETAIL, notify);
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.UI_COPY_TEAM_DETAIL, notify);
        }
    }

    /// <summary>
    /// Sends the boss info to the instance module as the COPY_DETAIL_MATCH command.
    /// </summary>
    private void ProcessCopyDetailGuide(C0674_InstanceBossInfoRespMessage notify)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.COPY_DETAIL_MATCH, notify);
    }

    /// <summary>
    /// Reads SteinSceneManager.sceneType; in a SANXIAO scene the data goes to the HappyClear module
    /// with command 1, otherwise to the instance module as invincible-time data.
    /// </summary>
    private void ProcessInstanceTowerUI(C0676_InstancePersonaliseNotifyMessage notify)
    {
        if (SteinSceneManager.GetInstance().sceneType == SceneType.SANXIAO)
        {
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineHappyClear.MODULE_ID, CMD_MATCH_THREE_TOWER_INFO, notify));
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_PERSONALISE_INVINCIBLE_TIME, notify));
        }

    }

    /// <summary>
    /// The info text is shown first, so it appears for both success and failure; the UI opens only
    /// when status is 1 and the request did not come from an activity.
    /// </summary>
    private void ProcessInstanceInfoReq(C0677_InstanceInfoRespMessage notify)
    {
        AlertHelper.Text(notify.info, 3f);
        if (notify.status != 1) return;

		if (notify.fromActivity) {
			return;
		}

        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMarriage.MODULE_ID, XBModuleDefine.DefineMarriage.UI_INSTANCE, notify);
    }

    /// <summary>
    /// In a StartGameInst scene the goal UI is opened with the message if closed, or updated
    /// through GOAL_SHOW if already open; in any other scene only GOAL_SHOW is sent and nothing is
    /// opened.
    /// </summary>
    private void ProcessInstanceGoal(C2050_InstanceHelpSyncNotifyMessage msg)
    {
        if (SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst)
        {
            if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.UI_START_GAME_INSTANCE_GOAL))
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.UI_START_GAME_INSTANCE_GOAL, msg);
            }
            else
            {

                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.GOAL_SHOW, msg);
            }
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.GOAL_SHOW, msg);
        }
    }

	private void ProcessInstanceGoalConditionUpdate(C2051_InstanceHelpUpdateNotifyMessage msg)
	{
		// Forwards the changed goal condition to the quest module.
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.GOAL_CONDITION_UPDATE, msg);
	}

	private void ProcessInstanceWeekData(C2053_InstanceStatDataRespMessage msg)
	{
        // Passes the weekly statistics message to the instance module to refresh its data.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_WEEK_UPDATE_DATA, msg);
	}

	/// <summary>
	/// Opens the auction window, then tells the instance module to show its auction button, both
	/// with the same message.
	/// </summary>
	private void ProcessInstanceAuctionPanel(C2054_InstanceAuctionPanelRespMessage msg)
	{
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.UI_INSTANCE_AUCTION, msg);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_AUCTION_SHOW_BTN, msg);
	}

	/// <summary>
	/// The instance module always receives the auction update; the complete view is touched only
	/// while the main auction window is open.
	/// </summary>
	private void ProcessInstanceAuction(C2055_InstanceAuctionNotifyMessage msg)
	{
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_AUCTION, msg);

        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.UI_INSTANCE_AUCTION))
            return;

		// An Auction status opens the complete view; any other status closes it. A null
		// currentItem throws here and is logged by OnMessageReceived.
		if (msg.currentItem.status == (int)ERaidAuctionStatus.Auction)
		{
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.UI_INSTANCE_AUCTION_COMPLETE, msg);
		}
		else
		{
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.UI_INSTANCE_AUCTION_COMPLETE, null);
		}
	}

	/// <summary>
	/// Notifies the instance module first, then closes both auction windows; closing the complete
	/// view as well covers the case where it was left open.
	/// </summary>
	private void ProcessInstanceAuctionClose(C2057_InstanceAuctionCloseNotifyMessage msg)
	{
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_AUCTION_CLOSE, null);

		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.UI_INSTANCE_AUCTION, null);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.UI_INSTANCE_AUCTION_COMPLETE, null);
	}

	/// <summary>
	/// The info text is always shown; only type 1 sends the recruit cool-down, passing msg.time
	/// rather than the whole message.
	/// </summary>
	private void ProcessInstanceWeekRecruit(C2058_InstanceSubsRespMessage msg)
	{
		AlertHelper.Text(msg.info, 3f);

		if (msg.type != 1) return;

		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_WEEK_RECUIT_CD, msg.time);
	}


    /// <summary>
    /// Dropped unless the battle window is open, so clear notifications that arrive before
    /// ProcessMatchThreeEnter opens it have no effect.
    /// </summary>
    private void ProcessMatchThreeNotify(ProtoMatchThree.C1736_MatchThreeNotifyMessage pMsg)
    {
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineHappyClear.MODULE_ID, XBModuleDefine.DefineHappyClear.UI_BATTLE))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineHappyClear.MODULE_ID, XBModuleDefine.DefineHappyClear.OP_CLEAR_NOTIFY, pMsg);
        }
    }
    /// <summary>
    /// Opens the main match-three window with the panel data.
    /// </summary>
    private void ProcessMatchThreePanel(ProtoMatchThree.C1790_MatchThreePanelRespMessage pMsg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHappyClear.MODULE_ID, XBModuleDefine.DefineHappyClear.UI_MAIN, pMsg);
    }
    /// <summary>
    /// Opens the battle window; the clear, score and cool-down handlers check that this window is
    /// open before forwarding.
    /// </summary>
    private void ProcessMatchThreeEnter(ProtoMatchThree.C1792_MatchThreeEnterNotifyMessage pMsg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHappyClear.MODULE_ID, XBModuleDefine.DefineHappyClear.UI_BATTLE, pMsg);
    }
    /// <summary>
    /// Score changes are forwarded only while the battle window is open, the same gate as
    /// ProcessMatchThreeNotify.
    /// </summary>
    private void ProcessMatchThreeScore(ProtoMatchThree.C1793_MatchThreeChangeScoreNotifyMessage pMsg)
    {
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineHappyClear.MODULE_ID, XBModuleDefine.DefineHappyClear.UI_BATTLE))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineHappyClear.MODULE_ID, XBModuleDefine.DefineHappyClear.OP_SCORE_NOTIFY, pMsg);
        }
    }
    /// <summary>
    /// Cool-down updates follow the same battle-window gate and are otherwise dropped.
    /// </summary>
    private void ProcessMatchThreeCD(ProtoMatchThree.C1794_MatchThreeFunctionRespMessage pMsg)
    {
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineHappyClear.MODULE_ID, XBModuleDefine.DefineHappyClear.UI_BATTLE))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineHappyClear.MODULE_ID, XBModuleDefine.DefineHappyClear.OP_CD_NOTIFY, pMsg);
        }
    }
    /// <summary>
    /// Auto fight is switched off before the result window opens.
    /// </summary>
    public void ProcessMatchThreeResult(ProtoMatchThree.C1795_MatchThreeResultNotifyMessage pMsg)
    {
        AutoFightManager.GetInst().SetAutoFightState(false, false);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHappyClear.MODULE_ID, XBModuleDefine.DefineHappyClear.UI_RESULT, pMsg);
    }

    /// <summary>
    /// Non-empty info is shown whether or not the apply succeeded; only ResultOK starts the
    /// role-head match indicator, named by the language entry 1001000, and then tells the
    /// HappyClear module that its match state changed.
    /// </summary>
    private void ProcessMatchThreeMatchApply(ProtoMatchThree.C1796_MatchThreeApplyRespMessage pMsg)
    {
        if (!string.IsNullOrEmpty(pMsg.info))
        {
            AlertHelper.Text(pMsg.info,3f);
        }
        if (pMsg.type == (int)EResultType.ResultOK)
        {
            MatchData md = new MatchData();
            md.mType = pMsg.darkType;
            md.mName = ManualLangCommon.GetString(1001000, false);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.MATCH_START, md);

            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineHappyClear.MODULE_ID, XBModuleDefine.DefineHappyClear.OP_MATCH_STATE_CHANGE, pMsg);
        }
    }

    /// <summary>
    /// Mirrors the apply handler: info is shown when present, and only ResultOK stops the match
    /// indicator and reports the state change to the HappyClear module.
    /// </summary>
    private void ProcessMatchThreeMatchCancle(ProtoMatchThree.C1797_MatchThreeApplyCancelRespMessage pMsg)
    {
        if (!string.IsNullOrEmpty(pMsg.info))
        {
            AlertHelper.Text(pMsg.info, 3f);
        }
        if (pMsg.type == (int)EResultType.ResultOK)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.MATCH_STOP, null);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineHappyClear.MODULE_ID, XBModuleDefine.DefineHappyClear.OP_MATCH_STATE_CHANGE, pMsg);
        }
    }

    /// <summary>
    /// Notifications with id 1798 reach this method, which does nothing with them, but
    /// OnMessageReceived still marks them used.
    /// </summary>
    private void ProcessMatchThreeEnterNotify(ProtoMatchThree.C1798_MatchThreeEnterNotifyMessage pMsg)
    {
    }

    /// <summary>
    /// 祭坛通知
    /// </summary>
    private void ProcessGuildAltarPanel(C1840_GuildAltarPanelRespMessage msg)
    {
        // Opens UI 0 of the resource-point fight module with the panel data.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionResPointFight.MODULE_ID, 0, msg);
    }

    /// <summary>
    /// 祭坛排行通知
    /// </summary>
    private void ProcessGuildAltarRank(C1842_GuildAltarRankNotifyMessage msg)
    {
        // A server proto version of 13 or more with a non-zero rankType goes to the tomb king
        // view; otherwise the resource-point fight module refreshes its rank. For example, version
        // 12 with rankType 2 refreshes the rank, and version 13 with rankType 1 goes to the tomb
        // king view.
        if (GameMainRoleEnterManager.GetInstance().mServerProtoVersion >= 13 && msg.rankType != 0)
        {
            // If the tomb king window is open it is refreshed in place; otherwise it is opened
            // with the rank message.
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineTombKing.MODULE_ID, XBModuleDefine.DefineTombKing.UI_TOMBKING))
            {
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineTombKing.MODULE_ID, XBModuleDefine.DefineTombKing.REFRESH_CHAOS, msg);
            }
            else
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTombKing.MODULE_ID, XBModuleDefine.DefineTombKing.UI_TOMBKING, msg);
            }
        }
        else
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnionResPointFight.MODULE_ID, XBModuleDefine.DefineUnionResPointFight.REFRESH_RANK, msg);
    }
    /// <summary>
    /// 祭坛奖励面板通知
    /// </summary>
    private void ProcessGuildAltarAward(C1843_GuildAltarRewardShowRespMessage msg)
    {
        // Sends the reward data to the resource-point fight module as a REFRESH_AWARD command.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnionResPointFight.MODULE_ID, XBModuleDefine.DefineUnionResPointFight.REFRESH_AWARD, msg);
    }
    /// <summary>
    /// 祭坛战斗面板信息
    /// </summary>
    private void ProcessGuildAltarBattle(C1844_GuildAltarInfoNotifyMessage msg)
    {
        // Opens UI 1 of the resource-point fight module, then the instance tower UI with only
        // msg.time as its argument.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionResPointFight.MODULE_ID, 1, msg);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.TOWER_UI, msg.time);
    }
    /// <summary>
    /// 祭坛战斗结算通知
    /// </summary>
    private void ProcessGuildAltarResult(C1845_GuildAltarResultNotifyMessage msg)
    {
        // Opens UI 2 of the resource-point fight module with the result message.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionResPointFight.MODULE_ID, 2, msg);
    }
    /// <summary>
    ///祭坛战斗结算通知(领取奖励)
    /// </summary>
    private void ProcessGuildAltarResult2(C1846_GuildAltarDayResultNotifyMessage msg)
    {
        // Opens UI 3 of the resource-point fight module with the day result message.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionResPointFight.MODULE_ID, 3, msg);
    }
    /// <summary>
    /// 祭坛伤害排行通知
    /// </summary>
    private void ProcessGuildAltarDps(C1847_GuildAltarGuildRankNotifyMessage msg)
    {
        // Sends the guild damage ranking to the resource-point fight module as a REFRESH_DPS
        // command.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnionResPointFight.MODULE_ID, XBModuleDefine.DefineUnionResPointFight.REFRESH_DPS, msg);
    }

    /// <summary>
    /// 捉迷藏通知
    /// </summary>
    private void ProcessHideAndSeekPanel(C1890_HideAndSeekPanelRespMessage msg)
    {
        // Opens UI 0 of the hide-and-seek module with the panel data.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHideAndSeek.MODULE_ID, 0, msg);
    }
    private void ProcessHideAndSeekHelp(C1891_HideAndSeekTipsRespMessage msg)
    {
        // Sends the tips message to the hide-and-seek module for its help display.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineHideAndSeek.MODULE_ID, XBModuleDefine.DefineHideAndSeek.SHOW_HELP, msg);
    }
    private void ProcessHideAndSeekCloseTips(C1892_HideAndSeekEventInfoEndRespMessage msg)
    {
        // Tells the hide-and-seek module to close its event tips, passing the message.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineHideAndSeek.MODULE_ID, XBModuleDefine.DefineHideAndSeek.CLOSE_TIPS, msg);
    }

    private void ProcessHideAndSeekReady(C1893_HideAndSeekReadyRespMessage msg)
    {
        // Opens the ready view of the hide-and-seek module with the message.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHideAndSeek.MODULE_ID, XBModuleDefine.DefineHideAndSeek.UI_READY, msg);
    }

    /// <summary>
    /// The first info message opens the battle window with its data; later ones, while the window
    /// is open, update it through the UPDATE command.
    /// </summary>
    private   void ProcessHideAndSeekUpdate(C1894_HideAndSeekInfoRespMessage msg)
    {
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineHideAndSeek.MODULE_ID, XBModuleDefine.DefineHideAndSeek.UI_BATTLE))
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineHideAndSeek.MODULE_ID, XBModuleDefine.DefineHideAndSeek.UPDATE, msg);
        else
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHideAndSeek.MODULE_ID, XBModuleDefine.DefineHideAndSeek.UI_BATTLE, msg);
    }

    private void ProcessHideAndSeekEvent(C1895_HideAndSeekEventRespMessage msg)
    {
        // Forwards the event to the hide-and-seek module to show its tips.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineHideAndSeek.MODULE_ID, XBModuleDefine.DefineHideAndSeek.SHOW_TIPS, msg);
    }

    private void ProcessHideAndSeekEvent3(C1896_HideAndSeekEvent3RespMessage msg)
    {
        // Places a timed scene effect at the map coordinates from the message; the effect id and
        // last argument are fixed values.
        XBSceneTimerEffectManager.GetInstance().AddSceneEffect(22177, msg.mapX, msg.mapY, 4);
    }

    private void ProcessHideAndSeekResult(C1897_HideAndSeekRewardRespMessage msg)
    {
        // Opens the hide-and-seek result window with the reward message.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHideAndSeek.MODULE_ID, XBModuleDefine.DefineHideAndSeek.UI_RESULT, msg);
    }

    private void ProcessHideAndSeekRankAwardPanel(C1898_HideAndSeekRankRewardRespMessage msg)
    {
        // Opens the rank reward window of the hide-and-seek module with the message.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHideAndSeek.MODULE_ID, XBModuleDefine.DefineHideAndSeek.UI_RANK_AWARD, msg);
    }

    private void ProcessHideAndSeekUpdateNum(C1899_HideAndSeekNpcNumRespMessage msg)
    {
        // Sends the NPC count to the hide-and-seek module through its UPDATE_NUM command.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineHideAndSeek.MODULE_ID, XBModuleDefine.DefineHideAndSeek.UPDATE_NUM, msg);
    }
}
