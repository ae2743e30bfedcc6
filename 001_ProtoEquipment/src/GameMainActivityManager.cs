/*
 * Routes game-server messages for activity, arena, boss, tower, expedition and similar game modes
 * to client UI modules and shared data holders. Startup subscribes OnMessageReceived to the shared
 * connector's MessageReceived event, and Terminate removes it. OnMessageReceived negates each
 * notification's CommandId, picks the payload type by that number, decodes it with GetData and
 * hands it to a private handler. Most handlers either open a module UI with the payload, or
 * refresh it through CallModule when it is already open, and many show the server's info text
 * through AlertHelper. A notification is marked used only when its number matched a case and the
 * handler returned without throwing.
 */
using System;
using Albenor.Commons.Network;

/// <summary>
/// Single shared dispatcher. Its only field is the instance reference, so handlers keep no state
/// here and write any lasting data into other managers such as Battle1v1Data and
/// BattleFieldManager.
/// </summary>
public sealed class GameMainActivityManager
{
	//模块单例
	private static GameMainActivityManager mInstance;
	/// <summary>
	/// The constructor is private, so GetInstance is the only way to get an object of this class.
	/// </summary>
	private GameMainActivityManager()
	{
	}
	public static GameMainActivityManager GetInstance()
	{
		// Creates the instance on first use. Every later call returns that same object.
		if (mInstance == null)
		{
			mInstance = new GameMainActivityManager();
		}
		return mInstance;
	}

	/// <summary>
	/// Call once for each Terminate. Each += adds another subscription, so calling Startup twice
	/// without Terminate would run every matching handler twice for one message.
	/// </summary>
	public void Startup()
	{
		//监听消息处理。
		GameServerHelper.GetInstance().Connector.MessageReceived += OnMessageReceived;
	}

	public void Terminate()
	{
		// Removes the same method group that Startup added, so no more messages reach this class
		// after this call.
		GameServerHelper.GetInstance().Connector.MessageReceived -= OnMessageReceived;
	}

	/// <summary>
	/// Entry point for every connector message. It converts the command number, decodes the payload
	/// to the type its case expects, calls one handler, and then marks the notification as
	/// consumed. Any exception from decoding or handling is caught and logged here, so one bad
	/// message does not stop later ones from being handled.
	/// </summary>
	public void OnMessageReceived(IConnector connector, Notification notification)
	{
		try
		{
			// Stays true for every listed case, including ones whose handler does nothing. Only
			// the default branch clears it.
			var isUsed = true;
			// Response and notify commands in this switch arrive with negative ids. For example, a
			// CommandId of -140 becomes 140 and reaches ProcessApply. A positive id turns
			// negative, matches no case and falls to default.
			var commandId = -notification.CommandId;
			switch (commandId)
			{
			// 140 and 141 are the generic apply and apply-cancel replies. Each handler checks the
			// reply's type field to pick the game mode involved.
			case 140:
				ProcessApply(notification.GetData<ProtoApply.C0140_ApplyRespMessage>());
				break;

			case 141:
				ProcessApplyCancel(notification.GetData<ProtoApply.C0141_ApplyCancelRespMessage>());
				break;
			//找回奖励操作结果
			case 466:
				ProcessActivityRewaed(notification.GetData<ProtoActivity.C0466_ActivityReactiveRewardRespMessage>());
				break;
			//找回面板物品内容
			case 469:
				ProcessActivityItem(notification.GetData<ProtoActivity.C0469_ActivityInfoRespMessage>());
				break;
			//照回面板信息
			case 3999:
				ProcessActivityPanel(notification.GetData<ProtoActivity.C3999_ActivityPanelReactiveRespMessage>());
				break;
			//活动列表面板
			case 4000:
				ProcessActivityList(notification.GetData<ProtoActivity.C4000_ActivityPanelRespMessage>());
				break;
            //野外boss面板
            case 4002:
                ProcessFieldBossInfo(notification.GetData<ProtoActivity.C4002_FieldBossPanelRespMessage>());
                break;
            //野外boss界面操作
            case 4003:
                ProcessFieldBossJoinMap(notification.GetData<ProtoActivity.C4003_FieldBossJoinRespMessage>());
                break;
            //查询功能简介
            case 494:
                ProcessFunctionSummary(notification.GetData<ProtoActivity.C0494_FunctionSummaryNotifyMessage>());
                break;
            //功能开启面板
            case 495:
                ProcessFunctionOpen(notification.GetData<ProtoActivity.C0495_FunctionOpenNotifyMessage>());
                break;
			//处理活动找回
			case 4001:
				// The 4001 payload is decoded as the find-enter response. ProcessActivityEnter
				// only closes panels and reads nothing from it.
				ProcessActivityEnter(notification.GetData<ProtoActivity.C4010_ActivityFindEnterRespMessage>());
				break;
			//幸运宝箱减次数
			case 4011:
				ProcessActivityBoxClear(notification.GetData<ProtoActivity.C4011_ActivityChestClearNotifyMessage>());
				break;
			//活动日历
			case 4012:
				ProcessActivityCaledar(notification.GetData<ProtoActivity.C4012_ActivityCalendarRespMessage>());
				break;
			//首领之家主面板信息
			case 580:
				ProcessBossHomePanel(notification.GetData<ProtoActivity.C0580_ActivityHomeBossPanelRespMessage>());
				break;
			//首领之家领取奖励
			case 581:
				ProcessBossHomeReward(notification.GetData<ProtoActivity.C0581_ActivityHomeBossRewardRespMessage>());
				break;
			//首领之家购买次数返回
			case 582:
				ProcessBossHomeBuyTime(notification.GetData<ProtoActivity.C0582_ActivityBuyTimesRespMessage>());
				break;
			//进入首领之家
			case 583:
				ProcessBossHomeFight(notification.GetData<ProtoActivity.C0583_ActivityBossHomeEnterRespMessage>());
				break;
			//结束战斗
			case 584:
				ProcessBossHomeResult(notification.GetData<ProtoActivity.C0584_ActivityBossHomeFinishRespMessage>());
				break;
			//奖励内容面板
			case 585:
				ProcessBossHomeTip(notification.GetData<ProtoActivity.C0585_ActivityBossHomeDetailRespMessage>());
				break;
			//打开暗域入侵
			case 550:
				// Handled inline: the decoded message is passed straight to UI 6 of the BossDPS
				// module, with no open check.
				ProtoActivity.C0550_ActivityInvadeRespMessage msg550 = notification.GetData<ProtoActivity.C0550_ActivityInvadeRespMessage>();
				SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBossDPS.MODULE_ID, 6, msg550);
				break;
			//进入暗域入侵
			case 551:
				ProtoActivity.C0551_ActivityInvadeEnterRespMessage msg551 = notification.GetData<ProtoActivity.C0551_ActivityInvadeEnterRespMessage>();
				// Enter replies only raise an alert, and only when the server sent non-empty text.
				if(!string.IsNullOrEmpty(msg551.info)){
					AlertHelper.Text(msg551.info, 3f);
				}
				break;
			//据点战，DPS战斗信息
			case 490:
				// 490 to 493 all feed BossDPS module UIs 0, 1, 4 and 5 through the handlers below.
				ProcessBossDpsPanelMessage(notification.GetData<ProtoActivity.C0490_ActivityDpsPanelNotifyMessage>());
				break;
			case 491:
				ProcessBossDpsRankingMessage(notification.GetData<ProtoActivity.C0491_ActivityDpsHurtRankNotifyMessage>());
				break;
			case 492:
				ProcessBossDpsInspriteMessage(notification.GetData<ProtoActivity.C0492_ActivityDpsInspireRespMessage>());
				break;
			case 493:
				ProcessBossDpsBOXMessage(notification.GetData<ProtoActivity.C0493_ActivityDpsRewardInfoNotify>());
				break;
			//幸运宝箱相关
			case 497:
				ProcessBoxPanelMsg(notification.GetData<ProtoActivity.C0497_ActivityChestPanelNotifyMessage>());
				break;
			//幸运宝箱刷新时间
			case 498:
				ProcessBoxRefreshTimeMsg(notification.GetData<ProtoActivity.C0498_ActivityChestRefreshTimesNotifyMessage>());
				break;
			//幸运宝箱数量刷新
			case 499:
				ProcessBoxRemainNumMsg(notification.GetData<ProtoActivity.C0499_ActivityChestLeftNumNotifyMessage>());
				break;
			//通天之路 开始
			case 458:
				ProcessAnswerPanelStartInfo(notification.GetData<ProtoActivity.C0458_AnswerPanelRespMessage>());
				break;
			//通天之路 题目
			case 459:
				ProcessAnswerNotifyInfo(notification.GetData<ProtoActivity.C0459_AnswerQuestionNotifyMessage>());
				break;
			// 457 opens the answer module's main UI. 456 and 459 are dropped unless their map id
			// matches the current scene.
			case 457:
				ProcessAnswerRightInfo(notification.GetData<ProtoActivity.C0457_AnswerJoinTipsNotifyMessage>());
				break;
			//通天之路 结束
			case 456:
				ProcessAnswerRewardInfo(notification.GetData<ProtoActivity.C0456_AnswerEndResultNotifyMessage>());
				break;
			//消息：1940   远古秘境--开启游戏面板
			case 1940:
				ProcessYaoXianPanel(notification.GetData<ProtoAncientWorld.C1940_AncientWorldPanelRespMessage>());
				break;
			//远古秘境--帮助信息
			case 1941:
				ProcessYaoxianHelp(notification.GetData<ProtoAncientWorld.C1941_AncientWorldTipsRespMessage>());
				break;
			//远古秘境--最上方的属性
			case 1943:
				ProcessYaoXianTop(notification.GetData<ProtoAncientWorld.C1943_AncientWorldBaseInfoRespMessage>());
				break;
			//远古秘境--打开面板
			case 1944:
				ProcessYaoXianInfo(notification.GetData<ProtoAncientWorld.C1944_AncientWorldInfoRespMessage>());
				break;
			//远古秘境--怪物信息
			case 1945:
				ProcessYaoXianMonster(notification.GetData<ProtoAncientWorld.C1945_AncientWorldMonsterInfoRespMessage>());
				break;
				/***幻灵要塞消息****/
				//幻灵要塞，主界面
			case 1950:
				ProcessSoulFightPanel(notification.GetData<ProtoShapeShiftingBattle.C1950_ShapeShiftingBattlePanelRespMessage>());
				break;
				//幻灵要塞，刷新怪物信息
			case 1951:
				ProcessSoulFightMonsterInfo(notification.GetData<ProtoShapeShiftingBattle.C1951_ShapeShiftingBattleMonsterStageRespMessage>());
				break;
				//幻灵要塞，刷新购买次数
			case 1952:
				ProcessSoulFightTimes(notification.GetData<ProtoShapeShiftingBattle.C1952_ShapeShiftingBattleBuyNumRespMessage>());
				break;
				//幻灵要塞，战斗
			case 1953:
				ProcessSoulFightFight(notification.GetData<ProtoShapeShiftingBattle.C1953_ShapeShiftingBattleRespMessage>());
				break;
				//幻灵要塞，帮助信息
			case 1954:
				ProcessSoulFightHelp(notification.GetData<ProtoShapeShiftingBattle.C1954_ShapeShiftingBattleTipsRespMessage>());
				break;
				//幻灵要塞，幻灵面板
			case 1955:
				ProcessSoulSoulPanel(notification.GetData<ProtoShapeShiftingBattle.C1955_ShapeShiftingBattleShapeListRespMessage>());
				break;
				//幻灵要塞，幻灵操作
			case 1956:
				ProcessSoulSoulDo(notification.GetData<ProtoShapeShiftingBattle.C1956_ShapeShiftingBattleChangeShapeRespMessage>());
				break;
			// 4004 opens activity UI 29, not the UI 15 used by 1940.
			case 4004:
				ProcessYaoXianPanel2(notification.GetData<ProtoActivity.C4004_ActivityFamPanelRespMessage>());
				break;
			//召唤兽试炼面板的消息
			case 4008:
				ProcessUnionHunterPanel(notification.GetData<ProtoActivity.C4008_ActivityZssxPanelRespMessage>());
				break;
			//领取召唤兽试炼奖励
			case 4009:
				ProcessUnionHunterAward(notification.GetData<ProtoActivity.C4009_ZssxReceiveRespMessage>());
				break;
			case 4010:
				// No payload is decoded for 4010. It only asks the GUI manager to close the UIs it
				// closes on entering an instance.
				SteinGUIManager.GetInstance().CloseUIWhenEnterInstance();
				break;
				/*****内丹1v1*****/
			case 693:
				ProcessBattleServerPanel(notification.GetData<ProtoArena.C0693_ArenaDark1v1PanelRespMessage>());
				break;
			case 694:
				ProcessBattleServerInfo(notification.GetData<ProtoArena.C0694_ArenaDark1v1ServerRankRespMessage>());
				break;
			case 695:
				ProcessBattleServerScore(notification.GetData<ProtoArena.C0695_ArenaDark1v1RoleRankRespMessage>());
				break;
			case 696:
				ProcessBattleServerResult(notification.GetData<ProtoArena.C0696_ArenaDark1v1ResultNotifyMessage>());
				break;
			case 699:
				ProcessBattleServerMatchSuccess(notification.GetData<ProtoArena.C0699_ArenaDarkTargetDataNotifyMessage>());
				break;
			// 258 is consumed on purpose with no action. It still reaches MarkUsed because isUsed
			// stays true.
			case 258:
				break;
			case 259:
				ProcessBattleServerMembers(notification.GetData<ProtoArena.C0259_ArenaCondRoleRespMessage>());
				break;
			/***野外boss****/
			case 890:
				ProcessTMLMapMonsterData(notification.GetData<ProtoTml.C0890_TmlPanelRespMessage>());
				break;
			case 891:
				ProcessTMLMonsterInfoData(notification.GetData<ProtoTml.C0891_TmlInfoRespMessage>());
				break;
			case 892:
				ProcessTMLMOnsterItemInfoData(notification.GetData<ProtoTml.C0892_TmlBossInfoRespMessage>());
				break;
			case 896:
				ProcessChallengeMonster(notification.GetData<ProtoTml.C0896_TmlTransferRespMessage>());
				break;
			/*****帮派战*****/
			case 791:
				ProcessBattleFieldPanel(notification.GetData<ProtoBattlefield.C0791_BattlefieldPanelRespMessage>());
				break;
			case 792:
				ProcessBattleFieldRule(notification.GetData<ProtoBattlefield.C0792_BattlefieldDescRespMessage>());
				break;
			case 793:
				ProcessBattleFieldEnterHint(notification.GetData<ProtoBattlefield.C0793_BattlefieldEnterNotifyMessage>());
				break;
			case 794:
				ProcessBattleFieldResult(notification.GetData<ProtoBattlefield.C0794_BattlefieldResultNotifyMessage>());
				break;
			case 805:
				ProcessBattleFieldPraise(notification.GetData<ProtoBattlefield.C0805_BattlefieldLikeNotifyMessage>());
				break;
			case 795:
				ProcessBattleFieldScore(notification.GetData<ProtoBattlefield.C0795_BattlefieldScoreNotifyMessage>());
				break;
			case 796:
				ProcessBattleFieldTimeOut(notification.GetData<ProtoBattlefield.C0796_BattlefieldTimeNotifyMessage>());
				break;
			case 798:
				ProcessBattleFieldMatch(notification.GetData<ProtoBattlefield.C0798_BattlefieldApplyRespMessage>());
				break;
			case 799:
				ProcessBattleFieldCancel(notification.GetData<ProtoBattlefield.C0799_BattlefieldApplyCancelRespMessage>());
				break;
			case 800:
				ProcessBattleFieldKillNum(notification.GetData<ProtoBattlefield.C0800_BattlefieldKillNotifyMessage>());
				break;
			/***竞技场**/
			case 412:
				ProcessAsyncArenaBattleResultNotifyMessage(notification.GetData<ProtoAsyncArena.C0412_AsyncArenaBattleResultNotifyMessage>());
				break;
			case 414:
				ProcessAsyncArenaDailyRewardRespMessage(notification.GetData<ProtoAsyncArena.C0414_AsyncArenaDailyRewardRespMessage>());
				break;
			case 411:
				ProcessAsyncArenaListRespMessage(notification.GetData<ProtoAsyncArena.C0411_AsyncArenaListRespMessage>());
				break;
			case 410:
				ProcessAsyncArenaEnterRespMessage(notification.GetData<ProtoAsyncArena.C0410_AsyncArenaEnterRespMessage>());
				break;
			case 415:
				ProcessAsyncArenaRankRespMessage(notification.GetData<ProtoAsyncArena.C0415_AsyncArenaRankRespMessage>());
				break;
			case 413:
				ProcessAsyncArenaRefRespMessage(notification.GetData<ProtoAsyncArena.C0413_AsyncArenaRefRespMessage>());
				break;
			case 416:
				ProcessAsyncArenaBuyNumRespMessage(notification.GetData<ProtoAsyncArena.C0416_AsyncArenaBuyNumRespMessage>());
				break;
			case 417:
				ProcessCountDownNotifyMessage(notification.GetData<ProtoAsyncArena.C0417_CountDownNotifyMessage>());
				break;
			/******暗域 1v1 logic******/
			case 680:
				ProcessBattleException(notification.GetData<ProtoCommon.C0680_DarkDoorStateRespMessage>());
				break;
			case 681:
				ProcessBattleMatchStart(notification.GetData<ProtoArena.C0681_ArenaApplyRespMessage>());
				break;
			case 683:
				ProcessBattleSeasonAward(notification.GetData<ProtoArena.C0683_ArenaSeasonRewardRespMessage>());
				break;
			case 684:
				ProcessBattleDivisionData(notification.GetData<ProtoArena.C0684_ArenaIntegralDataNotifyMessage>());
				break;
			case 686:
				ProcessBattleMatchCancel(notification.GetData<ProtoArena.C0686_ArenaApplyCancelRespMessage>());
				break;
			/*******3v3*******/
			case 687:
				Process3v3MainMsg(notification.GetData<ProtoArena.C0687_ArenaNvNPanelRespMessage>());
				break;
			case 688:
				Process3v3MatchSuccess(notification.GetData<ProtoArena.C0688_ArenaNvNDataNotifyMessage>());
				break;
			case 689:
				Process3v3Result(notification.GetData<ProtoArena.C0689_ArenaNvNResultNotifyMessage>());
				break;
			case 690:
				Process3v3KillMsg(notification.GetData<ProtoArena.C0690_ArenaNvNScoreNotifyMessage>());
				break;
			case 691:
				Process3v3PlayerNotifyMsg(notification.GetData<ProtoArena.C0691_ArenaInfoNotifyMessage>());
				break;
			case 692:
				ProcessHelpMsg(notification.GetData<ProtoArena.C0692_ArenaDescRespMessage>());
				break;
			/****四人乱斗***/
			case 1520:
				ProcessMeleeFourPanel(notification.GetData<ProtoMeleeFour.C1520_MeleeFourPanelRespMessage>());
				break;
			case 1521:
				ProcessMeleeFourAwardPanel(notification.GetData<ProtoMeleeFour.C1521_MeleeFourRewardPanelRespMessage>());
				break;
			case 1522:
				ProcessMeleeFourHelp(notification.GetData<ProtoMeleeFour.C1522_MeleeFourDescRespMessage>());
				break;
			case 1523:
				ProcessMeleeFourMatch(notification.GetData<ProtoMeleeFour.C1523_MeleeFourApplyRespMessage>());
				break;
			case 1524:
				ProcessMeleeFourCancel(notification.GetData<ProtoMeleeFour.C1524_MeleeFourApplyCancelRespMessage>());
				break;
			case 1525:
				ProcessMeleeFourMatchSuccess(notification.GetData<ProtoMeleeFour.C1525_MeleeFourMatchNotifyMessage>());
				break;
			case 1526:
				ProcessMeleeFourScoreUpdate(notification.GetData<ProtoMeleeFour.C1526_MeleeFourScoreNotifyMessage>());
				break;
			case 1527:
				ProcessMeleeFourShowFirstPlayer(notification.GetData<ProtoMeleeFour.C1527_MeleeFourLeaderNotifyMessage>());
				break;
			case 1528:
				ProcessMeleeFourResult(notification.GetData<ProtoMeleeFour.C1528_MeleeResultNotifyMessage>());
				break;
				/***爬塔***/
			case 260:
				ProcessClimbingTowerPanel(notification.GetData<ProtoClimb.C0260_ClimbPanelRespMessage>());
				break;
			case 261:
				ProcessClimbingTowerAward(notification.GetData<ProtoClimb.C0261_ClimbRewardPanelRespMessage>());
				break;
			case 262:
				ProcessClimbingTowerAwardGet(notification.GetData<ProtoClimb.C0262_ClimbRewardRespMessage>());
				break;
			case 263:
				ProcessClimbingTowerSweepPanel(notification.GetData<ProtoClimb.C0263_ClimbSweepRespMessage>());
				break;
			case 264:
				ProcessClimbingTowerSweep(notification.GetData<ProtoClimb.C0264_ClimbSweepRewardRespMessage>());
				break;
			case 265:
				ProcessClimbingTowerResult(notification.GetData<ProtoClimb.C0265_ClimbResultNotifyMessage>());
				break;
			case 267:
				ProcessClimbingTowerInfo(notification.GetData<ProtoClimb.C0267_ClimbLayerInfoNotifyMessage>());
				break;
			case 269:
				ProcessClimbingTowerReset(notification.GetData<ProtoClimb.C0269_ClimbResetRespMessage>());
				break;
			case 1645:
				// Opens the new tower UI each time, without checking whether it is already open.
				// Compare 1646 just below.
				ProtoClimb.C1645_ClimbSelectPanelRespMessage msg1645 = notification.GetData<ProtoClimb.C1645_ClimbSelectPanelRespMessage>();
				SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineClimbingTower.MODULE_ID, XBModuleDefine.DefineClimbingTower.UI_NEW, msg1645);
				break;
			case 1646:
				// Same open-or-refresh pattern as the private handlers: a closed UI_NEW is opened
				// with the message, and an open one receives it through REFRESH_NEW_DETAIL.
				if(!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineClimbingTower.MODULE_ID, XBModuleDefine.DefineClimbingTower.UI_NEW))
				{
					ProtoClimb.C1646_ClimbNewPanelRespMessage msg1646 = notification.GetData<ProtoClimb.C1646_ClimbNewPanelRespMessage>();
					SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineClimbingTower.MODULE_ID, XBModuleDefine.DefineClimbingTower.UI_NEW, msg1646);
				}else
				{
					ProtoClimb.C1646_ClimbNewPanelRespMessage msg1646 = notification.GetData<ProtoClimb.C1646_ClimbNewPanelRespMessage>();
					SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineClimbingTower.MODULE_ID, XBModuleDefine.DefineClimbingTower.REFRESH_NEW_DETAIL, msg1646);
				}
				break;
			case 1648:
				ProcessNewTowerReset(notification.GetData<ProtoClimb.C1648_ClimbResetNewRespMessage>());
				break;
			/***城城争霸***/
			//城城争霸主界面
			case 1740:
				C1740_TransferPanelMessage(notification.GetData<ProtoTransfer.C1740_TransferPanelRespMessage>());
				break;
			//城城争霸点击传送弹框
			case 1741:
				C1741_TransferAskRespMessage(notification.GetData<ProtoTransfer.C1741_TransferAskRespMessage>());
				break;

			/***幸运宝箱***/
			case 4014:
				ProcessOpenBoxNew(notification.GetData<ProtoActivity.C4014_ActivityChestV2EnterNotifyMessage>());
				break;
			case 4015:
				ProcessOpenBoxRank(notification.GetData<ProtoActivity.C4015_ActivityChestV2RankRespMessage>());
				break;
			case 4016:
				ProcessOpenBoxChange(notification.GetData<ProtoActivity.C4016_ActivityChestV2SelfNumNotifyMessage>());
				break;
			case 4017:
				ProcessOpenBoxSpcNum(notification.GetData<ProtoActivity.C4017_ActivityChestV2SpecialChestNotifyMessage>());
				break;
			//活动领取面板
			case 4018:
				// Common activity claim panel; the payload goes to activity UI 28 without a helper
				// method.
				SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineActivity.MODULE_ID, 28, notification.GetData<ProtoActivity.C4018_ActivityCommonPanelRespMessage>());
				break;
			//神魔战区
			case 4020:
				ProcessSoulGather(notification.GetData<ProtoActivity.C4020_ActivityImmortalMapPanelRespMessage>());
				break;
			//迷宫相关
			case 1870:
				ProcessLongRaidPanel(notification.GetData<ProtoExpedition.C1870_ExpeditionInfoRespMessage>());
				break;
			case 1871:
				ProcessLongRaidFight(notification.GetData<ProtoExpedition.C1871_ExpeditionFightRespMessage>());
				break;
			case 1872:
				ProcessLongRaidReset(notification.GetData<ProtoExpedition.C1872_ExpeditionResetRespMessage>());
				break;
			case 1873:
				ProcessLongRaidResult(notification.GetData<ProtoExpedition.C1873_ExpeditionBattleResultRespMessage>());
				break;
			case 1874:
				ProcessLongRaidRecovery(notification.GetData<ProtoExpedition.C1874_ExpeditionTreatRespMessage>());
				break;
			case 1875:
				ProcessLongRaidBattleInfo(notification.GetData<ProtoExpedition.C1875_ExpeditionCurStageInfoRespMessage>());
				break;
			case 1876:
				ProcessLongRaidTips(notification.GetData<ProtoExpedition.C1876_ExpeditionTipsRespMessage>());
				break;
			case 1878:
				ProcessLongRaidBattleFight(notification.GetData<ProtoExpedition.C1878_ExpeditionWayBattleResultRespMessage>());
				break;
			case 1877:
				ProcessLongRaidReward(notification.GetData<ProtoExpedition.C1877_ExpeditionOtherRewardRespMessage>());
				break;
			case 1880:
				PocessKillManyMonsterPanel(notification.GetData<ProtoMonsterValley.C1880_MonsterValleyPanelRespMessage>());
				break;
			case 1881:
				PocessKillManyMonsterEnter(notification.GetData<ProtoMonsterValley.C1881_MonsterValleyEnterRespMessage>());
				break;
			case 1882:
				PocessKillManyMonsterStatues(notification.GetData<ProtoMonsterValley.C1882_MonsterValleyStatusRespMessage>());
				break;
			// Unknown numbers, including every positive raw CommandId, are left unmarked.
			default:
				isUsed = false;
				break;
			}

			// Reached only when no exception was thrown above. A handler that fails partway leaves
			// the notification unmarked, and the catch below logs it.
			if(isUsed)
			{
				notification.MarkUsed();
			}
		}catch(Exception ex)
		{
			UnityEngine.Debug.LogErrorFormat("OnMessageReceived CommandID:{0} Error:{1}", notification == null ? 0 : notification.CommandId, ex);
		}
	}

	//通用活动接取消息 应答
	private void ProcessApply(ProtoApply.C0140_ApplyRespMessage msg)
	{
		// The server's info text is shown whatever the status, so failures are reported to the
		// player before the early return.
		AlertHelper.Text(msg.info, 3.0f);
		// Only status 1 counts as success. Any other value ends handling after the alert.
		if(msg.status != 1)
		{
			return;
		}
		// Only type 16 has follow-up work. Other successful types show the alert and nothing more.
		switch(msg.type)
		{
		case 16://1v1匹配
			// Passes the whole reply to TombKing command 10 before the RoleHead module is told
			// about the match.
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineTombKing.MODULE_ID, 10, msg);
			//为匹配对象赋值
			MatchData md16 = new MatchData();
			md16.mType = msg.param;
			md16.mName = ManualLangCommon.GetString(94230);
			//关闭匹配其他玩法的匹配界面
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 67, md16);
			break;
		}
	}

	//通用活动离开匹配 应答
	private void ProcessApplyCancel(ProtoApply.C0141_ApplyCancelRespMessage msg)
	{
		// Alert first, then stop on any status other than 1, as ProcessApply does.
		AlertHelper.Text(msg.info, 3f);
		if(msg.status != 1)
		{
			return;
		}
		switch(msg.type)
		{
		// Type 16 also sends TombKing command 11 with no payload. This is the counterpart of
		// command 10 in ProcessApply.
		case 16://1v1匹配
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineTombKing.MODULE_ID, 11, null);
			break;
		}
		//取消匹配
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 68, null);
	}

	//幸运宝箱
	private void ProcessOpenBoxNew(ProtoActivity.C4014_ActivityChestV2EnterNotifyMessage pMsg)
	{
		// Always opens BossDPS UI 7. The two handlers below update that UI only while it is open.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBossDPS.MODULE_ID, 7, pMsg);
	}

	//幸运宝箱--自身数量变更
	private void ProcessOpenBoxChange(ProtoActivity.C4016_ActivityChestV2SelfNumNotifyMessage pMsg)
	{
		// A count change that arrives while UI 7 is closed is dropped, not queued.
		if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineBossDPS.MODULE_ID, 7))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineBossDPS.MODULE_ID, 7, pMsg);
		}
	}

	//幸运宝箱--特殊宝箱数量变更
	private void ProcessOpenBoxSpcNum(ProtoActivity.C4017_ActivityChestV2SpecialChestNotifyMessage pMsg)
	{
		// Checks UI 7 but sends command 8. Module command numbers and UI numbers are separate
		// ranges here.
		if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineBossDPS.MODULE_ID, 7))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineBossDPS.MODULE_ID, 8, pMsg);
		}
	}

	//幸运宝箱--排名信息
	private void ProcessOpenBoxRank(ProtoActivity.C4015_ActivityChestV2RankRespMessage pMsg)
	{
		// Opens BossDPS UI 8 with the rank data, whatever UI 7's state is.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBossDPS.MODULE_ID, 8, pMsg);
	}

	//神魔战区
	private void ProcessSoulGather(ProtoActivity.C4020_ActivityImmortalMapPanelRespMessage pMsg)
	{
		// Opens activity UI 60 each time the panel message arrives.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineActivity.MODULE_ID, 60, pMsg);
	}

	//功能开启通知
	private void ProcessFunctionOpen(ProtoActivity.C0495_FunctionOpenNotifyMessage notify)
	{
		// Forwards the function-open notice to RoleHead command 12 with no check on its content.
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 12, notify);
	}

	//功能开启简介查询
	private void ProcessFunctionSummary(ProtoActivity.C0494_FunctionSummaryNotifyMessage msg)
	{
		// A null text object and an empty text string both choose the hint UI. Only a message with
		// real text opens the instance begin tip.
		if(msg.text == null || string.IsNullOrEmpty(msg.text.text))
		{
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHint.MODULE_ID, 1, msg);
		}else
		{
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_BEGIN_TIP, msg);
		}
	}

	//实现活动找回
	private void ProcessActivityEnter(ProtoActivity.C4010_ActivityFindEnterRespMessage msg)
	{
		// Closes six panels across four modules so none of them stays over the entered activity.
		// CloseUI is called without an IsOpen check, unlike several handlers below.
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineActivity.MODULE_ID, 0);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineActivity.MODULE_ID, 15);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineBossDPS.MODULE_ID, 0);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineBossDPS.MODULE_ID, 3);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineWorshi.MODULE_ID, XBModuleDefine.DefineWorshi.UI_Main);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAnswer.MODULE_ID, XBModuleDefine.DefineAnswer.UI_Start);
	}

	//幸运宝箱减次
	private void ProcessActivityBoxClear(ProtoActivity.C4011_ActivityChestClearNotifyMessage pMsg)
	{
		// GetOpennedUi returns a UI object that is cast with as. The result is null when UI 2 is
		// not open or is of another type, and then nothing happens.
		OpenBoxUI ui = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineBossDPS.MODULE_ID, 2) as OpenBoxUI;
		if(ui != null)
		{
			ui.ClearNum();
		}
	}

	//活动日历
	private void ProcessActivityCaledar(ProtoActivity.C4012_ActivityCalendarRespMessage msg)
	{
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineActivity.MODULE_ID, 16, msg);
	}

	//活动找回领取奖励反馈
	private void ProcessActivityRewaed(ProtoActivity.C0466_ActivityReactiveRewardRespMessage resp)
	{
		// State 1 is the only case that updates activity command 21. Other states are ignored
		// silently, with no alert.
		if(resp.state == 1)
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineActivity.MODULE_ID, 21, resp);
		}
	}

	//活动找回领取奖励初始化Item
	private void ProcessActivityItem(ProtoActivity.C0469_ActivityInfoRespMessage resp)
	{
		// Only shows errorInfo; no UI is opened or refreshed.
		AlertHelper.Text(resp.errorInfo, 3.0f);
	}

	//活动找回面板
	private void ProcessActivityPanel(ProtoActivity.C3999_ActivityPanelReactiveRespMessage resp)
	{
		// Opens activity UI 0 unconditionally. ProcessActivityList opens the same UI but refreshes
		// it through command 40 when it is already open.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, resp);
	}

	//活动列表面板
	private void ProcessActivityList(ProtoActivity.C4000_ActivityPanelRespMessage resp)
	{
		// Open-or-refresh: a closed list panel is opened with the message, and an open one gets
		// command 40 with the same message.
		if(!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineActivity.MODULE_ID, 0))
		{
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, resp);
		}else
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineActivity.MODULE_ID, 40, resp);
		}
	}

	/// <summary>
	/// Opens boss-home UI 0 with the panel data.
	/// </summary>
	private void ProcessBossHomePanel(ProtoActivity.C0580_ActivityHomeBossPanelRespMessage pMsg)
	{
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBossHome.MODULE_ID, 0, pMsg);
	}

	/// <summary>
	/// Opens boss-home UI 1 with the reward reply, with no status check.
	/// </summary>
	private void ProcessBossHomeReward(ProtoActivity.C0581_ActivityHomeBossRewardRespMessage pMsg)
	{
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBossHome.MODULE_ID, 1, pMsg);
	}

	private void ProcessBossHomeBuyTime(ProtoActivity.C0582_ActivityBuyTimesRespMessage pMsg)
	{
		// The info text is shown only when non-empty, and before the result check, so failures
		// still reach the player.
		if(!string.IsNullOrEmpty(pMsg.info))
		{
			AlertHelper.Text(pMsg.info, 3f);
		}

		// Only result 1 updates the module. Command 100 receives the whole reply.
		if(pMsg.result != 1)
		{
			return;
		}

		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineBossHome.MODULE_ID, 100, pMsg);
	}

	/// <summary>
	/// Entering a boss home only produces an alert here. No UI is changed on success.
	/// </summary>
	private void ProcessBossHomeFight(ProtoActivity.C0583_ActivityBossHomeEnterRespMessage pMsg)
	{
		if(!string.IsNullOrEmpty(pMsg.info))
		{
			AlertHelper.Text(pMsg.info, 3f);
		}
	}

	/// <summary>
	/// Opens boss-home UI 2 with the finish reply.
	/// </summary>
	private void ProcessBossHomeResult(ProtoActivity.C0584_ActivityBossHomeFinishRespMessage pMsg)
	{
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBossHome.MODULE_ID, 2, pMsg);
	}

	private void ProcessBossHomeTip(ProtoActivity.C0585_ActivityBossHomeDetailRespMessage pMsg)
	{
		// Builds a plain help dialog: title from string 319 and the reply's detail as the body.
		// Help UI 0 is the no-goods variant, as ProcessHelpMsg shows.
		HelpData helpData = new HelpData();
		helpData.setTitle(ManualLangCommon.GetString(319));
		helpData.setDes(pMsg.detail);
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, helpData);
	}

	/// <summary>
	/// 据点战
	/// </summary>
	private void ProcessBossDpsPanelMessage(ProtoActivity.C0490_ActivityDpsPanelNotifyMessage notify){
		// Open-or-refresh for BossDPS UI 0. The refresh path uses
		// BossDpsMainUI.COMMAND_INIT_PANEL, not a number.
		if(!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineBossDPS.MODULE_ID, 0))
		{
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBossDPS.MODULE_ID, 0, notify);
		}else
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineBossDPS.MODULE_ID, BossDpsMainUI.COMMAND_INIT_PANEL, notify);
		}
	}

	private void ProcessBossDpsRankingMessage(ProtoActivity.C0491_ActivityDpsHurtRankNotifyMessage notify){
		// For the rank panel the UI number and the command number are both 1.
		if(!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineBossDPS.MODULE_ID, 1))
		{
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBossDPS.MODULE_ID, 1, notify);
		}else
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineBossDPS.MODULE_ID, 1, notify);
		}
	}

	private void ProcessBossDpsInspriteMessage(ProtoActivity.C0492_ActivityDpsInspireRespMessage notify){
		// When UI 4 is closed it is opened with the reply even if result is not 1. The result
		// check applies only when the UI is already open.
		if(!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineBossDPS.MODULE_ID, 4))
		{
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBossDPS.MODULE_ID, 4, notify);
		}else
		{
			// Failure on an open panel shows the info text and leaves the panel as it is.
			if(notify.result != 1)
			{
				AlertHelper.Text(notify.info, 3f);
			}else
			{
				SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineBossDPS.MODULE_ID, 4, notify);
			}
		}
	}

	private void ProcessBossDpsBOXMessage(ProtoActivity.C0493_ActivityDpsRewardInfoNotify notify){
		// A non-empty item list opens UI 5. Null items would throw here, and the dispatcher's
		// catch would log it.
		if(notify.items.Count != 0)
		{
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBossDPS.MODULE_ID, 5, notify);
		}
		// This check runs after the open step, so whenever UI 5 is open at this point it also gets
		// command 5 with the same message. An empty item list only refreshes a UI 5 that is
		// already open.
		if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineBossDPS.MODULE_ID, 5))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineBossDPS.MODULE_ID, 5, notify);
		}
	}
	
	/// <summary>
	/// 幸运宝箱面板
	/// </summary>
	private void ProcessBoxPanelMsg(ProtoActivity.C0497_ActivityChestPanelNotifyMessage notify)
	{
		// Opens BossDPS UI 3 each time. ProcessBoxRemainNumMsg later sends command 3 to the same
		// module.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBossDPS.MODULE_ID, 3, notify);
	}
	
	/// <summary>
	/// 幸运宝箱刷新时间
	/// </summary>
	private void ProcessBoxRefreshTimeMsg(ProtoActivity.C0498_ActivityChestRefreshTimesNotifyMessage notify)
	{	
		// Open-or-refresh for BossDPS UI 2, the same UI that ProcessActivityBoxClear looks up as
		// an OpenBoxUI.
		if(!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineBossDPS.MODULE_ID, 2))
		{
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBossDPS.MODULE_ID, 2, notify);
		}else
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineBossDPS.MODULE_ID, 2, notify);
		}
	}
	
	/// <summary>
	/// 幸运宝箱剩余数量刷新
	/// </summary>
	private void ProcessBoxRemainNumMsg(ProtoActivity.C0499_ActivityChestLeftNumNotifyMessage notify)
	{
		// Sends command 3 without checking whether any UI is open.
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineBossDPS.MODULE_ID, 3, notify);
	}

	/// <summary>
	/// 远古秘境--开启游戏面板
	/// </summary>
	private void ProcessYaoXianPanel(ProtoAncientWorld.C1940_AncientWorldPanelRespMessage msg)
	{
		// Opens activity UI 15. ProcessActivityEnter closes this same UI.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineActivity.MODULE_ID, 15, msg);
	}

	private void ProcessYaoXianPanel2(ProtoActivity.C4004_ActivityFamPanelRespMessage msg)
	{
		// Opens activity UI 29 for the 4004 panel reply.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineActivity.MODULE_ID, 29, msg);
	}

	/// <summary>
	/// 远古秘境--帮助信息
	/// </summary>
	private void ProcessYaoxianHelp(ProtoAncientWorld.C1941_AncientWorldTipsRespMessage msg)
	{
		// Commands 91, 93 and 94 go to the activity module with no IsOpen check, unlike command 92
		// in ProcessYaoXianInfo.
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineActivity.MODULE_ID, 93, msg);
	}

	/// <summary>
	/// 远古秘境--最上方的属性
	/// </summary>
	private void ProcessYaoXianTop(ProtoAncientWorld.C1943_AncientWorldBaseInfoRespMessage msg)
	{
		// Sends the base-info reply to activity command 91.
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineActivity.MODULE_ID, 91, msg);
	}

	/// <summary>
	/// 远古秘境--打开面板
	/// </summary>
	private void ProcessYaoXianInfo(ProtoAncientWorld.C1944_AncientWorldInfoRespMessage msg)
	{
		// Open-or-refresh for activity UI 17, with command 92 as the refresh path.
		if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineActivity.MODULE_ID, 17))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineActivity.MODULE_ID, 92, msg);
		}else
		{
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineActivity.MODULE_ID, 17, msg);
		}
	}

	/// <summary>
	/// 远古秘境--怪物信息
	/// </summary>
	private void ProcessYaoXianMonster(ProtoAncientWorld.C1945_AncientWorldMonsterInfoRespMessage msg)
	{
		// Sends the monster-info reply to activity command 94.
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineActivity.MODULE_ID, 94, msg);
	}

	private void ProcessSoulFightPanel(ProtoShapeShiftingBattle.C1950_ShapeShiftingBattlePanelRespMessage msg)
	{
		// Opens the Soul module's main fight UI. The next four Soul handlers act only while this
		// UI is open.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_FIVE_FIGHT_MAIN, msg);
	}

	private void ProcessSoulFightMonsterInfo(ProtoShapeShiftingBattle.C1951_ShapeShiftingBattleMonsterStageRespMessage msg)
	{
		// Monster stage updates reach command 43 only while the main fight UI is open, and are
		// dropped otherwise.
		if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_FIVE_FIGHT_MAIN))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 43, msg);
		}
	}

	private void ProcessSoulFightTimes(ProtoShapeShiftingBattle.C1952_ShapeShiftingBattleBuyNumRespMessage msg)
	{
		// Bought-count updates reach command 44 only while the main fight UI is open.
		if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_FIVE_FIGHT_MAIN))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 44, msg);
		}
	}

	private void ProcessSoulFightFight(ProtoShapeShiftingBattle.C1953_ShapeShiftingBattleRespMessage msg)
	{
		// Any result other than 1 shows the info text and closes nothing.
		if(msg.result != 1)
		{
			AlertHelper.Text(msg.info, 3f);
		}else
		{
			// Type 0 also closes the main fight UI. The dialog UI is closed on every successful
			// result, whatever the type.
			if(msg.type == 0)
			{
				SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_FIVE_FIGHT_MAIN);
			}
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_FIVE_FIGHT_DIALOG);
		}
	}

	private void ProcessSoulFightHelp(ProtoShapeShiftingBattle.C1954_ShapeShiftingBattleTipsRespMessage msg)
	{
		// Same help dialog layout as the other handlers: title from string 319, body from the
		// reply's info.
		HelpData helpData = new HelpData();
		helpData.setTitle(ManualLangCommon.GetString(319));
		helpData.setDes(msg.info);
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, helpData);
	}

	private void ProcessSoulSoulPanel(ProtoShapeShiftingBattle.C1955_ShapeShiftingBattleShapeListRespMessage msg)
	{
		// The shape list reaches command 45 only while the main fight UI is open.
		if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_FIVE_FIGHT_MAIN))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 45, msg);
		}
	}

	private void ProcessSoulSoulDo(ProtoShapeShiftingBattle.C1956_ShapeShiftingBattleChangeShapeRespMessage msg)
	{
		// Shape-change replies reach command 46 only while the main fight UI is open.
		if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_FIVE_FIGHT_MAIN))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 46, msg);
		}
	}

	//召唤兽试炼面板的消息
	private void ProcessUnionHunterPanel(ProtoActivity.C4008_ActivityZssxPanelRespMessage msg)
	{
		// Opens HuangYe UI 2 with the trial panel data.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHuangYe.MODULE_ID, 2, msg);
	}

	//领取召唤兽试炼奖励
	private void ProcessUnionHunterAward(ProtoActivity.C4009_ZssxReceiveRespMessage msg)
	{
		// Alert first whatever the result. Only result 1 goes on to HuangYe command 10.
		AlertHelper.Text(msg.info, 3f);
		if(msg.result != 1)
		{
			return;
		}
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineHuangYe.MODULE_ID, 10, msg);
	}

	/// <summary>
	/// 野外Boss面板
	/// </summary>
	private void ProcessFieldBossInfo(ProtoActivity.C4002_FieldBossPanelRespMessage notify){
		// Uses the KillDevilOrder module through its MOUDLE_ID constant, written as it is
		// declared.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineKillDevilOrder.MOUDLE_ID, 1, notify);
	}

	/// <summary>
	/// 野外Boss面板操作
	/// </summary>
	private void ProcessFieldBossJoinMap(ProtoActivity.C4003_FieldBossJoinRespMessage resp)
	{
		// Status 1 is success. Any other status shows info and skips command 21.
		if(resp.status != 1)
		{
			AlertHelper.Text(resp.info, 3f);
		}else
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineKillDevilOrder.MOUDLE_ID, 21, resp);
		}
	}

	/// <summary>
	/// 通天塔的应答
	/// </summary>
	private void ProcessAnswerRewardInfo(ProtoActivity.C0456_AnswerEndResultNotifyMessage resp){
		// The end result is ignored unless its map id, turned into a string, equals the current
		// scene id. For example, mapId 1001 must match a CurSceneId of "1001".
		if(resp.mapId.ToString() != SteinSceneManager.GetInstance().CurSceneId)
		{
			return;
		}
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAnswer.MODULE_ID, XBModuleDefine.DefineAnswer.UI_Reward, resp);
	}

	private void ProcessAnswerRightInfo(ProtoActivity.C0457_AnswerJoinTipsNotifyMessage resp){
		// Opens the main answer UI for the join tips, with no scene check.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAnswer.MODULE_ID, XBModuleDefine.DefineAnswer.UI_MAIN, resp);
	}
	private void ProcessAnswerNotifyInfo(ProtoActivity.C0459_AnswerQuestionNotifyMessage resp){
		// Same scene guard as ProcessAnswerRewardInfo, so a question meant for another map does
		// not refresh this one.
		if(resp.mapId.ToString() != SteinSceneManager.GetInstance().CurSceneId)
		{
			return;
		}
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAnswer.MODULE_ID, XBModuleDefine.DefineAnswer.operRefreshNextQuestion, resp);
	}

	private void ProcessAnswerPanelStartInfo(ProtoActivity.C0458_AnswerPanelRespMessage resp){
		// Open-or-refresh: an already open start UI is refreshed through UI_Start_Refresh,
		// otherwise UI_Start is opened.
		if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAnswer.MODULE_ID, XBModuleDefine.DefineAnswer.UI_Start))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAnswer.MODULE_ID, XBModuleDefine.DefineAnswer.UI_Start_Refresh, resp);
		}else
		{
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAnswer.MODULE_ID, XBModuleDefine.DefineAnswer.UI_Start, resp);
		}
	}

	//野外Boss的幕布消息
	private void ProcessTMLMapMonsterData(ProtoTml.C0890_TmlPanelRespMessage msg)
	{
		// The panel data is kept by MapTitleInfoManager, not shown through a module UI.
		MapTitleInfoManager.GetInstance().AddMapTitleInfo(msg);
	}
	//野外Boss的怪物信息
	private void ProcessTMLMonsterInfoData(ProtoTml.C0891_TmlInfoRespMessage msg)
	{
		// Open-or-refresh for KillDevilOrder UI 0, with command 11 as the refresh path.
		if(!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineKillDevilOrder.MOUDLE_ID, 0))
		{
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineKillDevilOrder.MOUDLE_ID, 0, msg);
		}else
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineKillDevilOrder.MOUDLE_ID, 11, msg);
		}
	}
	//野外Boss的特殊物品信息
	private void ProcessTMLMOnsterItemInfoData(ProtoTml.C0892_TmlBossInfoRespMessage msg)
	{
		// Boss item info is sent to command 13 with no open check.
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineKillDevilOrder.MOUDLE_ID, 13, msg);
	}
	//野外Boss的传送应答
	private void ProcessChallengeMonster(ProtoTml.C0896_TmlTransferRespMessage msg)
	{
		// result is a bool here, not the 1/0 status that other replies use. Only false raises an
		// alert.
		if(!msg.result)
		{
			AlertHelper.Text(msg.info, 3f);
		}
	}

	//帮派战主面板
	private void ProcessBattleFieldPanel(ProtoBattlefield.C0791_BattlefieldPanelRespMessage msg)
	{
		// An open main panel is closed first, so the following OpenUI builds it again from the new
		// message instead of keeping old content.
		if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineBattleField.MODULE_ID, XBModuleDefine.DefineBattleField.UI_MAIN))
		{
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineBattleField.MODULE_ID, XBModuleDefine.DefineBattleField.UI_MAIN);
		}
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBattleField.MODULE_ID, XBModuleDefine.DefineBattleField.UI_MAIN, msg);
	}
	//帮派战玩法说明
	private void ProcessBattleFieldRule(ProtoBattlefield.C0792_BattlefieldDescRespMessage msg)
	{
		// Help dialog with title string 319 and the reply's desc as the body.
		HelpData helpData = new HelpData();
		helpData.setTitle(ManualLangCommon.GetString(319));
		helpData.setDes(msg.desc);
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, helpData);
	}
	//帮派战公告
	private void ProcessBattleFieldEnterHint(ProtoBattlefield.C0793_BattlefieldEnterNotifyMessage msg)
	{
		// Passes the notice to the battlefield's ENTER_TIMEOUT command, then sends RoleHead
		// command 68 as the cancel handlers do.
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineBattleField.MODULE_ID, XBModuleDefine.DefineBattleField.ENTER_TIMEOUT, msg);
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 68, null);
	}
	//帮派战结算
	private void ProcessBattleFieldResult(ProtoBattlefield.C0794_BattlefieldResultNotifyMessage msg)
	{
		// Auto fight is switched off for every result type except -1.
		if(msg.type != -1)
		{
			AutoFightManager.GetInst().SetAutoFightState(false);
		}
		// Close-then-open, as in ProcessBattleFieldPanel, so the result UI always shows this
		// message.
		if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineBattleField.MODULE_ID, XBModuleDefine.DefineBattleField.UI_RESULT))
		{
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineBattleField.MODULE_ID, XBModuleDefine.DefineBattleField.UI_RESULT);
		}
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBattleField.MODULE_ID, XBModuleDefine.DefineBattleField.UI_RESULT, msg);
	}
	//帮派战点赞
	private void ProcessBattleFieldPraise(ProtoBattlefield.C0805_BattlefieldLikeNotifyMessage msg)
	{
		// The like text goes both to the on-screen alert and into chat as a system message.
		AlertHelper.Text(msg.info, 3f);
		ChatMessageManager.GetInstance().AddSystemMessage(msg.info);
	}
	//帮派战积分
	private void ProcessBattleFieldScore(ProtoBattlefield.C0795_BattlefieldScoreNotifyMessage msg)
	{
		// Score updates go to REFRESH_SCORE with no open check.
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineBattleField.MODULE_ID, XBModuleDefine.DefineBattleField.REFRESH_SCORE, msg);
	}

	//帮派战时间
	private void ProcessBattleFieldTimeOut(ProtoBattlefield.C0796_BattlefieldTimeNotifyMessage msg)
	{
		// In a SANXIAO scene only a positive time opens UI 9. BattleFieldManager fields are left
		// as they are in that branch.
		if(SteinSceneManager.GetInstance().sceneType == SceneType.SANXIAO)
		{
			if(msg.time > 0)
			{
				SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAsynchronousArena.MODULE_ID, 9, msg.time);
			}
		}else
		{
			// Outside SANXIAO a positive time opens UI 9 and is stored as mBattleTimeDown. Zero or
			// a negative time resets it to 0. For example, time 120 stores 120, and time -5 stores
			// 0.
			if(msg.time > 0)
			{
				SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAsynchronousArena.MODULE_ID, 9, msg.time);
				BattleFieldManager.GetInst().mBattleTimeDown = msg.time;
			}else
			{
				BattleFieldManager.GetInst().mBattleTimeDown = 0;
			}
			// The total battle time is stored whether or not the countdown was positive.
			BattleFieldManager.GetInst().mBattleTotalTime = msg.battleMaxTime;
			// The battle UI is opened with a null payload only in a BattleLogic scene. It reads
			// its values from BattleFieldManager, set just above.
			if(SteinSceneManager.GetInstance().sceneType == SceneType.BattleLogic)
			{
				SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBattleField.MODULE_ID, XBModuleDefine.DefineBattleField.UI_BATTLE, null);
			}
		}
	}

	//帮派战匹配应答
	private void ProcessBattleFieldMatch(ProtoBattlefield.C0798_BattlefieldApplyRespMessage msg)
	{
		// flag 1 is success. Failure shows the info text and stops before any match state changes.
		if(msg.flag != 1)
		{
			AlertHelper.Text(msg.info, 3f);
			return;
		}
		//取消匹配
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineBattleField.MODULE_ID, XBModuleDefine.DefineBattleField.MATCH_SUCCESS, null);
		//为匹配对象赋值
		MatchData md = new MatchData();
		// The match type comes from darkType, and the display name from string 355.
		md.mType = msg.darkType;
		md.mName = ManualLangCommon.GetString(355);
		//关闭匹配其他玩法的匹配界面
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 67, md);
	}

	//帮派战退出匹配应答
	private void ProcessBattleFieldCancel(ProtoBattlefield.C0799_BattlefieldApplyCancelRespMessage msg)
	{
		// Same flag rule as the match reply. On failure the cancel button state is left unchanged.
		if(msg.flag != 1)
		{
			AlertHelper.Text(msg.info, 3f);
			return;
		}
		//取消匹配
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineBattleField.MODULE_ID, XBModuleDefine.DefineBattleField.MATCH_CANCEL, null);
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 68, null);
	}

	//帮派战杀死人的消息信息
	private void ProcessBattleFieldKillNum(ProtoBattlefield.C0800_BattlefieldKillNotifyMessage msg)
	{
		// Opens the kill UI for each kill notice, with no open check.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBattleField.MODULE_ID, XBModuleDefine.DefineBattleField.UI_KILL, msg);
	}

	//异常推送
	private void ProcessBattleException(ProtoCommon.C0680_DarkDoorStateRespMessage msg)
	{
		// State 0 sends the shared cancel-match command 68. State 1 and any other state do
		// nothing.
		switch(msg.state)
		{
		case 0://取消匹配
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 68, null);
			break;
		case 1://超时
			break;
		}
	}

	//XV1匹配
	private void ProcessBattleMatchStart(ProtoArena.C0681_ArenaApplyRespMessage msg)
	{
		// The alert comes before the flag check, as in ProcessApply.
		AlertHelper.Text(msg.info, 3f);
		if(msg.flag != 1)
		{
			return;
		}
		//取消匹配按钮强制恢复按钮状态
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.MATCH_STATE, true);
		//为匹配对象赋值
		MatchData md = new MatchData();
		md.mType = msg.darkType;
		// Unlike the other match handlers, the display name comes from the server's activityName
		// and not from a string id.
		md.mName = msg.activityName;
		//关闭匹配其他玩法的匹配界面
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 67, md);

	}

	//XV1匹配取消
	private void ProcessBattleMatchCancel(ProtoArena.C0686_ArenaApplyCancelRespMessage msg)
	{
		// Alert first, then only flag 1 changes the match button state and sends RoleHead command
		// 68.
		AlertHelper.Text(msg.info, 3f);
		if(msg.flag != 1)
		{
			return;
		}
		//添加匹配按钮强制恢复按钮状态
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.MATCH_STATE, false);
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 68, null);
	}

	//战1v1赛季奖励
	private void ProcessBattleSeasonAward(ProtoArena.C0683_ArenaSeasonRewardRespMessage msg)
	{
		// Opens the 1v1 module's UI_MAIN with the season reward reply. Process3v3MainMsg also
		// opens UI_MAIN.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_MAIN, msg);
	}

	//xv1数据
	private void ProcessBattleDivisionData(ProtoArena.C0684_ArenaIntegralDataNotifyMessage msg)
	{
		// Stores the rank data in the shared Battle1v1Data and opens no UI.
		Battle1v1Data.GetInstance().SetDivisionData(msg);
	}

	//1v1服务器面板数据
	private void ProcessBattleServerPanel(ProtoArena.C0693_ArenaDark1v1PanelRespMessage msg)
	{
		// Opens the 1v1 server panel, UI_MAIN_1V1.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_MAIN_1V1, msg);
	}

	//1v1排行榜排名信息
	private void ProcessBattleServerInfo(ProtoArena.C0694_ArenaDark1v1ServerRankRespMessage msg)
	{
		// Rank list and own score go to separate 1v1 module commands, with no open check.
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.OPEN_1V1_SERVER_RANK, msg);
	}

	//1v1排行榜自己的积分
	private void ProcessBattleServerScore(ProtoArena.C0695_ArenaDark1v1RoleRankRespMessage msg)
	{
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.OPEN_1V1_SERVER_SCORE, msg);
	}

	//1v1战斗结算
	private void ProcessBattleServerResult(ProtoArena.C0696_ArenaDark1v1ResultNotifyMessage msg)
	{
		// Opens the result screen, then switches off auto fight and stops auto follow, so no
		// automatic action carries over after the fight.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_RESULT_1V1, msg);
		//充值自动打怪、自动寻路为初始状态
		AutoFightManager.GetInst().SetAutoFightState(false);
		AutoFollowManager.GetInst().StopAutoFollowState();
	}

	//1v1匹配成功
	private void ProcessBattleServerMatchSuccess(ProtoArena.C0699_ArenaDarkTargetDataNotifyMessage msg)
	{
		// The match data is stored before the module call, so Battle1v1Data already holds it when
		// MATCH_SUCCESS runs.
		Battle1v1Data.GetInstance().mMsg0699 = msg;
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.MATCH_SUCCESS, msg);
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 68, null);
	}

	//1v1查看对手阵容应答
	private void ProcessBattleServerMembers(ProtoArena.C0259_ArenaCondRoleRespMessage msg)
	{
		// A null or empty list counts as failure and shows the info text. Only a list with at
		// least one entry is shown.
		if(msg.items == null || msg.items.Count <= 0)
		{
			AlertHelper.Text(msg.info, 3f);
			return;
		}
		//打开查看阵容
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.OPEN_1V1_SERVER_MEMBER, msg);
	}

	//3v3主面板
	private void Process3v3MainMsg(ProtoArena.C0687_ArenaNvNPanelRespMessage msg)
	{
		// Close-then-open for UI_MAIN, so the panel is rebuilt from this message.
		if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_MAIN))
		{
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_MAIN);
		}
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_MAIN, msg);
	}

	//3v3匹配成功
	private void Process3v3MatchSuccess(ProtoArena.C0688_ArenaNvNDataNotifyMessage msg)
	{
		//自己的
		if(Battle1v1Data.GetInstance().mSelfRoleIDs == null)
		{
			// The id lists are created on first use, and then cleared on every match so players
			// from an earlier match do not stay in them.
			Battle1v1Data.GetInstance().mSelfRoleIDs = new System.Collections.Generic.List<string>();
		}
		if(Battle1v1Data.GetInstance().mTargetRoleIDs == null)
		{
			Battle1v1Data.GetInstance().mTargetRoleIDs = new System.Collections.Generic.List<string>();
		}
		Battle1v1Data.GetInstance().mSelfRoleIDs.Clear();
		Battle1v1Data.GetInstance().mTargetRoleIDs.Clear();
		// Role ids are stored as strings, matching the string RoleId that other code in this file
		// compares against.
		for(int i = 0; i < msg.arenaSelfRoleItem.Count; i++)
		{
			Battle1v1Data.GetInstance().mSelfRoleIDs.Add(msg.arenaSelfRoleItem[i].roleId.ToString());
		}
		//别人的
		for(int i = 0; i < msg.arenaTargetRoleItem.Count; i++)
		{
			Battle1v1Data.GetInstance().mTargetRoleIDs.Add(msg.arenaTargetRoleItem[i].roleId.ToString());
		}
		// Closes the main panel and opens UI_ENTER, then sends the shared cancel-match command 68.
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_MAIN);
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_ENTER, msg);
		//取消匹配
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 68, null);
	}

	//3v3结算
	private void Process3v3Result(ProtoArena.C0689_ArenaNvNResultNotifyMessage msg)
	{
		// The result UI opens and auto fight stops whatever the score.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_RESULT, msg);
		//充值自动打怪、自动寻路为初始状态
		AutoFightManager.GetInst().SetAutoFightState(false);
		// The division tip opens only when the score went up. For example, 1200 to 1250 opens it,
		// while 1250 to 1250 or 1250 to 1200 returns here.
		if(msg.afterIntegral <= msg.beforeIntegral)
		{
			return;
		}
		//付出弹个Tip
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_DIVISION, msg.afterIntegral);
	}

	//3v3杀死人消息
	private void Process3v3KillMsg(ProtoArena.C0690_ArenaNvNScoreNotifyMessage msg)
	{
		// Sends the score message to KILL_NUM with no open check.
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.KILL_NUM, msg);
	}

	//3v3时间以及玩家数量
	private void Process3v3PlayerNotifyMsg(ProtoArena.C0691_ArenaInfoNotifyMessage msg)
	{
		// Uses the same AsynchronousArena UI 9 that ProcessBattleFieldTimeOut and
		// ProcessCountDownNotifyMessage open with a time value.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAsynchronousArena.MODULE_ID, 9, msg.time);
		// The score is stored as mReachNum before REFRESH_REACH is sent with null, so the module
		// reads the new value from Battle1v1Data.
		Battle1v1Data.GetInstance().mReachNum = msg.score;
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.REFRESH_REACH, null);
	}

	//帮助
	private void ProcessHelpMsg(ProtoArena.C0692_ArenaDescRespMessage msg)
	{
		HelpData helpData = new HelpData();
		helpData.setTitle(ManualLangCommon.GetString(319));
		helpData.setDes(msg.desc);
		// Reward items are built with CommonTools.GetItemCell. A null or empty result picks help
		// UI 0 without goods, and otherwise help UI 1 with the goods set.
		System.Collections.Generic.List<ItemCell> items = CommonTools.GetItemCell(msg.item, true);
		if(items == null || items.Count <= 0)
		{
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, helpData);
		}else
		{
			helpData.setGoods(items);
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 1, helpData);
		}
	}

	//四人乱斗主界面
	private void ProcessMeleeFourPanel(ProtoMeleeFour.C1520_MeleeFourPanelRespMessage msg)
	{
		// Opens the four-player melee main panel inside the 1v1 module.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_MAIN_MELEEFOUR, msg);
	}

	//四人乱斗排名奖励信息
	private void ProcessMeleeFourAwardPanel(ProtoMeleeFour.C1521_MeleeFourRewardPanelRespMessage msg)
	{
		// Forwards reward ranking data to MELEEFOUR_AWARD with no open check.
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.MELEEFOUR_AWARD, msg);
	}

	//帮助数据
	private void ProcessMeleeFourHelp(ProtoMeleeFour.C1522_MeleeFourDescRespMessage msg)
	{
		// Help dialog with title string 319 and the reply's desc as the body.
		HelpData helpData = new HelpData();
		helpData.setTitle(ManualLangCommon.GetString(319));
		helpData.setDes(msg.desc);
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, helpData);
	}

	//匹配应答
	private void ProcessMeleeFourMatch(ProtoMeleeFour.C1523_MeleeFourApplyRespMessage msg)
	{
		// Here the success field is type, not flag or status. The alert is shown before it is
		// checked.
		AlertHelper.Text(msg.info, 3f);
		if(msg.type != 1)
		{
			return;
		}
		//添加匹配按钮强制恢复按钮状态及匹配取消
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.MELEEFOUR_MATCH, true);
		//为匹配对象赋值及关闭匹配提示
		MatchData md = new MatchData();
		// Match type from darkType, display name from string 356, then RoleHead command 67, as the
		// other match handlers do.
		md.mType = msg.darkType;
		md.mName = ManualLangCommon.GetString(356);
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 67, md);
	}

	//取消
	private void ProcessMeleeFourCancel(ProtoMeleeFour.C1524_MeleeFourApplyCancelRespMessage msg)
	{
		// Alert, then only type 1 sends false to MELEEFOUR_MATCH and the shared cancel command 68.
		AlertHelper.Text(msg.info, 3f);
		if(msg.type != 1)
		{
			return;
		}
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.MELEEFOUR_MATCH, false);
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 68, null);
	}

	//匹配成功
	private void ProcessMeleeFourMatchSuccess(ProtoMeleeFour.C1525_MeleeFourMatchNotifyMessage msg)
	{
		// Time and panel level are stored before ClearMeleeFour. The code does not show whether
		// ClearMeleeFour resets these two fields.
		Battle1v1Data.GetInstance().mMeleeFourTime = msg.battleMaxTime;
		Battle1v1Data.GetInstance().mMeleeFourIntroLevel = msg.panelLevel;
		Battle1v1Data.GetInstance().ClearMeleeFour();
		int index = 0;
		// Registers every role of every team, and records the team and list position of the one
		// whose id string equals the local RoleId. The ssd callback, when set, runs at that match.
		for(int i = 0; i < msg.items.Count; i++)
		{
			ProtoMeleeFour.MeleeFourTeamItem item = (msg.items)[i];
			for(int k = 0; k < item.roleIds.Count; k++)
			{
				Battle1v1Data.GetInstance().AddMeleePlayer(item.teamId, item.roleIds[k]);
				if(RoleCharacter.GetInstance().RolePlayer.RoleId.Equals(item.roleIds[k].ToString()))
				{
					Battle1v1Data.GetInstance().mMyTeamID = item.teamId;
					index = i;
					if(Battle1v1Data.GetInstance().ssd != null)
					{
						Battle1v1Data.GetInstance().ssd();
					}
				}
			}
		}

		// index stays 0 if the local role is in no team, so the first team's members are then
		// treated as teammates. The local role is skipped, so only the other members go to
		// AddMyTeamID.
		for(int i = 0; i < msg.items[index].roleIds.Count; i++)
		{
			int id = (msg.items)[index].roleIds[i];
			if(RoleCharacter.GetInstance().RolePlayer.RoleId.Equals(id.ToString()))
			{
				continue;
			}
			Battle1v1Data.GetInstance().AddMyTeamID(id);
		}
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.MELEEFOUR_MATCH_SUCCESS, msg);
		// String 322 is used as a format string with msg.time filling its placeholder.
		AlertHelper.Text(string.Format(ManualLangCommon.GetString(322), msg.time), 3f);
	}

	//积分更新
	private void ProcessMeleeFourScoreUpdate(ProtoMeleeFour.C1526_MeleeFourScoreNotifyMessage msg)
	{
		// Battle1v1Data is updated before the module call, so the module reads the new score.
		Battle1v1Data.GetInstance().UpdateMeleeFourScore(msg);
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.MELEEFOUR_SCORE_UPDATE, msg);
	}

	//最高积分队伍
	private void ProcessMeleeFourShowFirstPlayer(ProtoMeleeFour.C1527_MeleeFourLeaderNotifyMessage msg)
	{
		// The leader text goes both to the module and to an on-screen alert.
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.MELEEFOUR_SHOW_FIRST_PLAYER, msg.desc);
		AlertHelper.Text(msg.desc, 3f);
	}

	//结算
	private void ProcessMeleeFourResult(ProtoMeleeFour.C1528_MeleeResultNotifyMessage msg)
	{
		// Auto fight is switched off before the result UI opens.
		AutoFightManager.GetInst().SetAutoFightState(false);
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_RESULT_MELEEFOUR, msg);
	}

	//爬塔主面板
	private void ProcessClimbingTowerPanel(ProtoClimb.C0260_ClimbPanelRespMessage msg)
	{
		// Opens the climbing tower main UI with the panel reply.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineClimbingTower.MODULE_ID, XBModuleDefine.DefineClimbingTower.UI_MAIN, msg);
	}
	//爬塔扫荡奖励应答
	private void ProcessClimbingTowerAward(ProtoClimb.C0261_ClimbRewardPanelRespMessage msg)
	{
		// Opens the gate award UI with the reward panel reply.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineClimbingTower.MODULE_ID, XBModuleDefine.DefineClimbingTower.UI_GATE_AWARD, msg);
	}
	//点击爬塔奖励之后应答
	private void ProcessClimbingTowerAwardGet(ProtoClimb.C0262_ClimbRewardRespMessage msg)
	{
		// Alert, then only type 1 sends the reward items to REFRESH_GATES and the right item to
		// REFRESH_MODEL.
		AlertHelper.Text(msg.info, 3f);
		if(msg.type != 1)
		{
			return;
		}
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineClimbingTower.MODULE_ID, XBModuleDefine.DefineClimbingTower.REFRESH_GATES, msg.rewardItems);
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineClimbingTower.MODULE_ID, XBModuleDefine.DefineClimbingTower.REFRESH_MODEL, msg.rightItem);
	}
	//点击扫荡的时候应答
	private void ProcessClimbingTowerSweepPanel(ProtoClimb.C0263_ClimbSweepRespMessage msg)
	{
		// Opens the sweep UI with the sweep reply.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineClimbingTower.MODULE_ID, XBModuleDefine.DefineClimbingTower.UI_SWEEP, msg);
	}
	//扫荡结算
	private void ProcessClimbingTowerSweep(ProtoClimb.C0264_ClimbSweepRewardRespMessage msg)
	{
		// Closes the UIs that go on entering an instance, opens the sweep result, and then sends
		// panelItem to REFRESH_RESET so the tower panel matches the new state.
		SteinGUIManager.GetInstance().CloseUIWhenEnterInstance();
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineClimbingTower.MODULE_ID, XBModuleDefine.DefineClimbingTower.UI_SWEEP_RESULT, msg);
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineClimbingTower.MODULE_ID, XBModuleDefine.DefineClimbingTower.REFRESH_RESET, msg.panelItem);
	}
	//爬塔结算
	private void ProcessClimbingTowerResult(ProtoClimb.C0265_ClimbResultNotifyMessage msg)
	{
		// Same closing step as the sweep result, so the tower result UI is not covered by other
		// UIs.
		SteinGUIManager.GetInstance().CloseUIWhenEnterInstance();
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineClimbingTower.MODULE_ID, XBModuleDefine.DefineClimbingTower.UI_RESULT, msg);
	}
	//爬塔通知层数
	private void ProcessClimbingTowerInfo(ProtoClimb.C0267_ClimbLayerInfoNotifyMessage msg)
	{
		// RoleHead command 63 receives the layer time, and command 27 receives the built map
		// title.
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 63, msg.time);
		// Scene name, two spaces, layer number, then string 797 when id is 1 or else 808. For
		// example, layer 5 gives the scene name, then "  5", then that string.
		string mapText = SteinSceneManager.GetInstance().CurSceneName + "  " + msg.curLayer + ManualLangCommon.GetString((msg.id == 1) ? 797 : 808);
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 27, mapText);
	}
	//扫荡通知
	private void ProcessClimbingTowerReset(ProtoClimb.C0269_ClimbResetRespMessage msg)
	{
		// Alert, then only type 1 sends panelItem to REFRESH_RESET.
		AlertHelper.Text(msg.info, 3f);
		if(msg.type != 1)
		{
			return;
		}
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineClimbingTower.MODULE_ID, XBModuleDefine.DefineClimbingTower.REFRESH_RESET, msg.panelItem);
	}

	//新爬塔扫荡通知
	private void ProcessNewTowerReset(ProtoClimb.C1648_ClimbResetNewRespMessage msg)
	{
		// Same pattern for the new tower, going to REFRESH_NEW_RESET.
		AlertHelper.Text(msg.info, 3f);
		if(msg.type != 1)
		{
			return;
		}
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineClimbingTower.MODULE_ID, XBModuleDefine.DefineClimbingTower.REFRESH_NEW_RESET, msg.panelItem);
	}

	//竞技场匹配消息
	private void ProcessAsyncArenaListRespMessage(ProtoAsyncArena.C0411_AsyncArenaListRespMessage notify)
	{
		// A null message does nothing. Otherwise AsynchronousArena UI 0 opens with it.
		if(notify != null){
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAsynchronousArena.MODULE_ID, 0, notify);
		}
	}

	//竞技场进入返回
	private void ProcessAsyncArenaEnterRespMessage(ProtoAsyncArena.C0410_AsyncArenaEnterRespMessage notify){
		// flag 1 closes the arena list and the activity panel if they are open. Any other flag
		// only shows the info text.
		if(notify.flag == 1)
		{
			if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAsynchronousArena.MODULE_ID, 0))
			{
				SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAsynchronousArena.MODULE_ID, 0);
			}
			//关闭活动面板
			if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineActivity.MODULE_ID, 0))
			{
				SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineActivity.MODULE_ID, 0);
			}
		}else{
			AlertHelper.Text(notify.info, 3f);
		}
	}

	//竞技场战斗结果
	private void ProcessAsyncArenaBattleResultNotifyMessage(ProtoAsyncArena.C0412_AsyncArenaBattleResultNotifyMessage notify){
		// Any non-zero type counts as a win for mIsWin, while the record check below needs type
		// exactly 1.
		ArenaInfoManager.mIsWin = notify.type == 0 ? false : true;
		//如果胜利，并且新排名数字小于历史最佳排名，则认为打破了记录
		if(notify.type == 1 && notify.nowRank < notify.hisRank)
		{
			// A lower rank number is better. For example, nowRank 12 against hisRank 20 opens
			// record UI 5, and nowRank 20 against 12 does not.
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAsynchronousArena.MODULE_ID, 5, notify);
		}else{
			// Without a new record the plain result UI 3 opens only inside an ArenaLogic scene.
			// Elsewhere the result is dropped.
			if(SceneType.ArenaLogic != SteinSceneManager.GetInstance().CurSceneData.sceneType)
			{
				return;
			}else
			{
				SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAsynchronousArena.MODULE_ID, 3, notify);
			}
		}
	}

	//竞技场刷新
	private void ProcessAsyncArenaRefRespMessage(ProtoAsyncArena.C0413_AsyncArenaRefRespMessage notify){
		// Sends the refresh reply to AsynchronousArena command 6 with no open check.
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAsynchronousArena.MODULE_ID, 6, notify);
	}

	//竞技场领取每日奖励应答
	private void ProcessAsyncArenaDailyRewardRespMessage(ProtoAsyncArena.C0414_AsyncArenaDailyRewardRespMessage notify){
		if(notify != null)
		{
			// Opens daily reward UI 2 unless the message is null.
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAsynchronousArena.MODULE_ID, 2, notify);
		}
	}

	//竞技场领取排行榜奖励
	private void ProcessAsyncArenaRankRespMessage(ProtoAsyncArena.C0415_AsyncArenaRankRespMessage notify){
		// UI 1 receives only rankItem, not the whole reply, and is skipped when rankItem is null.
		if(notify.rankItem != null)
		{
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAsynchronousArena.MODULE_ID, 1, notify.rankItem);
		}
	}

	//竞技场购买次数
	private void ProcessAsyncArenaBuyNumRespMessage(ProtoAsyncArena.C0416_AsyncArenaBuyNumRespMessage notify){
		// flag 1 sends the reply to command 7. Any other flag shows the info text.
		if(notify.flag == 1)
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAsynchronousArena.MODULE_ID, 7, notify);
		}else
		{
			AlertHelper.Text(notify.info, 3f);
		}
	}

	private void ProcessCountDownNotifyMessage(ProtoAsyncArena.C0417_CountDownNotifyMessage notify)
	{
		if(notify != null)
		{
			// Opens the shared UI 9 with the time value unless the message is null.
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAsynchronousArena.MODULE_ID, 9, notify.time);
		}
	}

	//城城争霸，主面板
	private void C1740_TransferPanelMessage(ProtoTransfer.C1740_TransferPanelRespMessage pMsg)
	{
		// Opens activity UI 8. C1741_TransferAskRespMessage closes this same UI.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineActivity.MODULE_ID, 8, pMsg);
	}

	//城城争霸，传送询问
	private void C1741_TransferAskRespMessage(ProtoTransfer.C1741_TransferAskRespMessage pMsg)
	{
		// Shows the server text, then closes the player operation UI and activity UI 8 if either
		// is open.
		AlertHelper.Text(pMsg.info, 3f);
		if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.PlayerOperationUI))
		{
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.PlayerOperationUI);
		}
		if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineActivity.MODULE_ID, 8))
		{
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineActivity.MODULE_ID, 8);
		}
	}

	private void ProcessLongRaidPanel(ProtoExpedition.C1870_ExpeditionInfoRespMessage pMsg)
	{
		// Opens long-raid UI 0 with the expedition info.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLongRaid.MODULE_ID, 0, pMsg);
	}

	private void ProcessLongRaidFight(ProtoExpedition.C1871_ExpeditionFightRespMessage pMsg)
	{
		// Non-empty info is shown whatever the outcome.
		if(!string.IsNullOrEmpty(pMsg.info))
		{
			AlertHelper.Text(pMsg.info, 3f);
		}
		// On success all three long-raid UIs (0, 1, 2) are closed.
		if(pMsg.success)
		{
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLongRaid.MODULE_ID, 0);
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLongRaid.MODULE_ID, 1);
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLongRaid.MODULE_ID, 2);
		}
	}

	private void ProcessLongRaidReset(ProtoExpedition.C1872_ExpeditionResetRespMessage pMsg)
	{
		// The reset reply only shows non-empty info; no UI changes.
		if(!string.IsNullOrEmpty(pMsg.info))
		{
			AlertHelper.Text(pMsg.info, 3f);
		}
	}

	private void ProcessLongRaidResult(ProtoExpedition.C1873_ExpeditionBattleResultRespMessage pMsg)
	{
		// Closes the common tips UI and two bag UIs before opening long-raid result UI 2, so they
		// do not stay over it.
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineTips.MODULE_ID, TipsModule.COMMON_TIPS_UI);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleBag.MODULE_ID, 0);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleBag.MODULE_ID, 5);
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLongRaid.MODULE_ID, 2, pMsg);
	}

	private void ProcessLongRaidRecovery(ProtoExpedition.C1874_ExpeditionTreatRespMessage pMsg)
	{
		// Non-empty info is shown first. Refresh command 1 is sent with null only when the treat
		// succeeded and UI 1 is open.
		if(!string.IsNullOrEmpty(pMsg.info))
		{
			AlertHelper.Text(pMsg.info, 3f);
		}
		if(pMsg.success && SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineLongRaid.MODULE_ID, 1))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLongRaid.MODULE_ID, 1, null);
		}
	}

	private void ProcessLongRaidBattleInfo(ProtoExpedition.C1875_ExpeditionCurStageInfoRespMessage pMsg)
	{
		// Opens long-raid UI 1 with the current stage info.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLongRaid.MODULE_ID, 1, pMsg);
	}

	private void ProcessLongRaidTips(ProtoExpedition.C1876_ExpeditionTipsRespMessage pMsg)
	{
		HelpData hd = new HelpData();
		// Help dialog titled with string 95168, not the 319 used by the other help handlers.
		hd.setTitle(ManualLangCommon.GetString(95168));
		hd.setDes(pMsg.tips);
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, hd);
	}

	private void ProcessLongRaidBattleFight(ProtoExpedition.C1878_ExpeditionWayBattleResultRespMessage pMsg)
	{
		// Forwards the way-battle result to command 2 only while long-raid UI 3 is open.
		if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineLongRaid.MODULE_ID, 3))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLongRaid.MODULE_ID, 2, pMsg);
		}
	}

	private void ProcessLongRaidReward(ProtoExpedition.C1877_ExpeditionOtherRewardRespMessage pMsg)
	{
		// Needs both a successful reply and an open UI 0 before command 3 receives it.
		if(pMsg.success && SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineLongRaid.MODULE_ID, 0))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLongRaid.MODULE_ID, 3, pMsg);
		}
	}

	private void PocessKillManyMonsterPanel(ProtoMonsterValley.C1880_MonsterValleyPanelRespMessage pMsg)
	{
		// The monster valley panel and status replies open activity UIs 24 and 25.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineActivity.MODULE_ID, 24, pMsg);
	}
	private void PocessKillManyMonsterEnter(ProtoMonsterValley.C1881_MonsterValleyEnterRespMessage pMsg)
	{
		// The enter reply only shows non-empty info text.
		if(!string.IsNullOrEmpty(pMsg.info))
		{
			AlertHelper.Text(pMsg.info, 3f);
		}
	}

	private void PocessKillManyMonsterStatues(ProtoMonsterValley.C1882_MonsterValleyStatusRespMessage pMsg)
	{
		// Opens activity UI 25 with the status reply each time.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineActivity.MODULE_ID, 25, pMsg);
	}
}
