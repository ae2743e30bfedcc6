/*
 * Receives guild-related server messages from the game connector. Each one is turned into its
 * typed payload and handed to a handler, which updates shared client state, opens or refreshes UI
 * panels, shows alerts, or sends follow-up requests. Startup subscribes OnMessageReceived to the
 * connector's MessageReceived event and Terminate unsubscribes it, so messages are handled only
 * between those two calls. Handlers keep state in other singletons such as UnionInfoManager,
 * RoleCharacter, WorshipManager and UnionAuctionManager, and reach panels only through
 * SteinModuleManager by module and panel ids. Many handlers close a loop by sending a request
 * whose reply comes back through the same switch, for example a donation reply re-requesting the
 * donate panel.
 */
using System;
using System.Text;
using Albenor.Commons.Network;


/// <summary>
/// Singleton that owns no guild data itself. It only dispatches replies and forwards them to
/// managers and panels.
/// </summary>
public sealed class GameMainUnionManager
{
    private static GameMainUnionManager mInstance =null ;
    /// <summary>
    /// Empty and private, so GetInstance is the only way to obtain the object.
    /// </summary>
    private GameMainUnionManager()
    {

    }
    /// <summary>
    /// Creates the instance only while the field is still null and returns that same object on
    /// every later call. Nothing in this class resets the field.
    /// </summary>
    public static GameMainUnionManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new GameMainUnionManager();
        }
        return mInstance;
    }
    /// <summary>
    /// Adds OnMessageReceived to the connector's event. Each call adds another subscription, so
    /// calling Startup twice without Terminate in between would run every handler twice for one
    /// message.
    /// </summary>
    public void Startup()
    {
        GameServerHelper.GetInstance().Connector.MessageReceived += OnMessageReceived;
    }
    /// <summary>
    /// Removes one subscription added by Startup. After that, connector messages no longer reach
    /// the handlers in this class.
    /// </summary>
    public void Terminate()
    {
        GameServerHelper.GetInstance().Connector.MessageReceived -= OnMessageReceived;
    }
    /// <summary>
    /// Runs for every message the connector raises and routes it by CommandId, which the server
    /// negates (case 1700 handles command id -1700). A notification is
    /// marked used only when an ID below matched and its handler returned without throwing. An
    /// unlisted ID leaves isUsed false, so MarkUsed is never called for it.
    /// </summary>
    public void OnMessageReceived(IConnector connector, Notification notification)
    {
        try
        {
            // Starts as true and is cleared only by the default branch. Any listed ID therefore
            // counts as handled, even when its handler ends up doing nothing visible, such as
            // ProcessUnionOtherViewMsg with no list panel open.
            bool isUsed = true;

            // Each case reads the payload with GetData typed to that ID's message class. The
            // requests these handlers send use the positive ID instead, for example
            // GetMessage(1701) for the list request.
            switch (-notification.CommandId)
            {
                case 801:
                    ProcessKillUI2(notification.GetData<ProtoGuildWar.C0801_GuildWarPutBannerNotifyMessage>());
                    break;
                case 1700:
                    ProcessUnionMainRespMessage(notification.GetData<ProtoGuild.C1700_GuildDetailRespMessage>());
                    break;
                case 1701:
                    ProcessUnionListRespMessage(notification.GetData<ProtoGuild.C1701_GuildListRespMessage>());
                    break;
                case 1704:
                    ProcessUnionMemberRespMessage(notification.GetData<ProtoGuild.C1704_GuildMembersRespMessage>());
                    break;
                case 1702:
                    ProcessUnionCreateRespMessage(notification.GetData<ProtoGuild.C1702_GuildCreateRespMessage>());
                    break;
                case 1703:
                    ProcessUnionEditRespMessage(notification.GetData<ProtoGuild.C1703_GuildDetailEditRespMessage>());
                    break;
                case 1706:
                    ProcessUnionJoinRespMessage(notification.GetData<ProtoGuild.C1706_GuildJoinRespMessage>());
                    break;
                case 1707:
                    ProcessUnionLeaveRespMessage(notification.GetData<ProtoGuild.C1707_GuildLeaveRespMessage>());
                    break;
                case 1708:
                    ProcessUnionPositionMsg(notification.GetData<ProtoGuild.C1708_GuildPositionDataRespMessage>());
                    break;
                case 1705:
                    ProcessUnionMemOpResopMessage(notification.GetData<ProtoGuild.C1705_GuildSpecialOperationRespMessage>());
                    break;
                case 1709:
                    ProcessUnionDonatePanelMsg(notification.GetData<ProtoGuild.C1709_GuildDonatePanelRespMessage>());
                    break;
                case 1710:
                    ProcessUnionDonateMsg(notification.GetData<ProtoGuild.C1710_GuildDonateRespMessage>());
                    break;
                case 1712:
                    ProcessUnionPosNotifyMsg(notification.GetData<ProtoGuild.C1712_GuildTitleNotifyMessage>());
                    break;
                case 1713:
                    ProcessUnionTaskMsg(notification.GetData<ProtoGuild.C1713_GuildQuestPanelRespMessage>());
                    break;
                case 1714:
                    ProcessUnionTaskRefreshMsg(notification.GetData<ProtoGuild.C1714_GuildQuestRefreshRespMessage>());
                    break;
                case 1715:
                    ProcessUnionMessageMsg(notification.GetData<ProtoGuild.C1715_GuildMessagePanelRespMessage>());
                    break;
                case 1716:
                    ProcessUnionJoinReplyMsg(notification.GetData<ProtoGuild.C1716_GuildReplyJoinRespMessage>());
                    break;
                case 1718:
                    ProcessUnionLevelUpMsg(notification.GetData<ProtoGuild.C1718_GuildPanelUpdateNotifyMessage>());
                    break;
                case 1721:
                    ProcessUnionBossMsg(notification.GetData<ProtoGuild.C1721_GuildBossPanelRespMessage>());
                    break;
                case 1722:
                    ProcessUnionPositionSetPanel(notification.GetData<ProtoGuild.C1722_GuildAppointPanelRespMessage>());
                    break;
                case 1723:
                    ProcessUnionOtherViewMsg(notification.GetData<ProtoGuild.C1723_GuildDetailRespMessage>());
                    break;
                case 1724:
                    ProcessUnionOneKey(notification.GetData<ProtoGuild.C1724_GuildJoinOneKeyRespMessage>());
                    break;
				case 1726:
                    ProcessUnionConditionList(notification.GetData<ProtoGuild.C1726_GuildCondRespMessage>());
                    break;
                case 1727:
                    ProcessUnionConditionSet(notification.GetData<ProtoGuild.C1727_GuildSetCondRespMessage>());
                    break;
				case 1728:
                    // Guild level notifications skip any local handler and go straight to
                    // PracticeManager with the typed C1728 payload.
                    PracticeManager.GetInst().RefreshUnionLevel(notification.GetData<ProtoGuild.C1728_GuildLevelNotifyMessage>());                                         
					break;
                case 1729:
                    ProcessUnionBossBattleTip(notification.GetData<ProtoGuild.C1729_GuildBossTipsNotifyMessage>());                                         
                    break;
                case 1697:
                    ProcessUnionGroupStateNotify(notification.GetData<ProtoGuild.C1697_GuildGroupStateNotifyMessage>());                                  
                    break;
                case 1698:
                    ProcessUnionGroupOp(notification.GetData<ProtoGuild.C1698_GuildGroupOpRespMessage>());
                    break;
                case 1699:
                    ProcessUnionAutoAgree(notification.GetData<ProtoGuild.C1699_GuildAutoJoinUpdateRespMessage>());
                    break;
                case 1737:
                    ProcessGuildApplicationOneKeyRefreshMsg(notification.GetData<ProtoGuild.C1737_GuildAllyOneKeyRespMessage>());
                    break;
                case 1732:
                    ProcessGuildDisallyRefreshMsg(notification.GetData<ProtoGuild.C1732_GuildDisallyRespMessage>());
                    break;
                case 1733:
                    ProcessGuildAllianceApplicationRefreshMsg(notification.GetData<ProtoGuild.C1733_GuildAllyApplyRespMessage>());
                    break;
                case 1763:
                    ProcessGuildWarRefreshMsg(notification.GetData<ProtoGuild.C1763_GuildWarApplyRespMessage>());
                    break;
                case 1764:
                    ProcessGuildRemoveWarRefreshMsg(notification.GetData<ProtoGuild.C1764_GuildWarRemoveRespMessage>());
                    break;
                case 1765:
                    ProcessGuildBuildRespRefreshMsg(notification.GetData<ProtoGuild.C1765_GuildBuildRespMessage>());
                    break;
                case 1766:
                    ProcessGuildBuildUPRespRefreshMsg(notification.GetData<ProtoGuild.C1766_GuildBuildUpRespMessage>());
                    break;
                case 1767:
                    ProcessGuildFunsUPRespRefreshMsg(notification.GetData<ProtoGuild.C1767_GuildFundsNotifyMessage>());
                    break;
                case 1768:
                    ProcessGuildRenameRefreshMsg(notification.GetData<ProtoGuild.C1768_GuildRenameRespMessage>());
                    break;
                case 1769:
                    ProcessGuildRenameSucceedRefreshMsg(notification.GetData<ProtoGuild.C1769_GuildRenameSucceedRespMessage>());
                    break;
                case 1571:
                    ProcessWorshipPanelInfo(notification.GetData<ProtoWorship.C1571_WorshipPanelRespMessage>());
                    break;
                case 1572:
                    ProcessWorshipDatInfo(notification.GetData<ProtoWorship.C1572_WorshipDataNotifyMessage>());
                    break;
                case 1590:
                    ProcessWorshipBOSSDatInfo(notification.GetData<ProtoWorship.C1590_GuildBossListNotifyMessage>());
                    break;
                case 1575:
                    ProcessWorshipPopupDatInfo(notification.GetData<ProtoWorship.C1575_WorshipPopupNotifyMessage>());
                    break;
                case 1591:
                    ProcessWorshipBOSSUpDateDatInfo(notification.GetData<ProtoWorship.C1591_GuildBossChangeStateNotifyMessage>());
                    break;
                case 1573:
                    ProcessWorshipUpDatInfo(notification.GetData<ProtoWorship.C1573_WorshipDataInfoNotifyMessage>());
                    break;
                case 1720:
                    ProcessInGuildLand(notification.GetData<ProtoGuild.C1720_GuildEnterLandRespMessage>());
                    break;
                case 1570:
                    ProcessWorshipResult(notification.GetData<ProtoWorship.C1570_WorshipRespMessage>());
                    break;
                case 1580:
                    ProcessUnionResFightPanel(notification.GetData<ProtoGuildRob.C1580_GuildRobPanelRespMessage>());
                    break;
                case 1581:
                    ProcessUnionResFightReward(notification.GetData<ProtoGuildRob.C1581_GuildRobRewardPanelRespMessage>());
                    break;
                case 1583:
                    ProcessUnionResFightInfo(notification.GetData<ProtoGuildRob.C1583_GuildRobDescRespMessage>());
                    break;
                case 1584:
                    ProcessUnionResFightInBattle(notification.GetData<ProtoGuildRob.C1584_GuildRobScoreRespMessage>());
                    break;
                case 1585:
                    ProcessGuildRobQuest(notification.GetData<ProtoGuildRob.C1585_GuildRobQuestNotifyMessage>());
                    break;
                case 1586:
                    ProcessGuildRobBossRefresh(notification.GetData<ProtoGuildRob.C1586_GuildRobBossRefreshNotifyMessage>());
                    break;
                case 350:
                    ProcessUnionAuctionNotify(notification.GetData<ProtoBid.C0350_BidMenuNotifyMessage>());
                    break;
                case 351:
                    ProcessUnionAuctionSearch(notification.GetData<ProtoBid.C0351_BidQueryRespMessage>());
                    break;
                case 352:
                    ProcessUnionAuctionTryBuy(notification.GetData<ProtoBid.C0352_BidBidRespMessage>());
                    break;
                case 355:
                    ProcessUnionAuctionRecord(notification.GetData<ProtoBid.C0355_BidRecordsRespMessage>());
                    break;
                case 780:
                    ProcessUnionFightPanel(notification.GetData<ProtoGuildWar.C0780_GuildWarPanelRespMessage>());
                    break;
                case 781:
                    ProcessUnionFightBetPanel(notification.GetData<ProtoGuildWar.C0781_GuildWarGamblePanelRespMessage>());
                    break;
                case 782:
                    ProcessUnionFightBetRequest(notification.GetData<ProtoGuildWar.C0782_GuildWarGambleRespMessage>());
                    break;
                case 783:
                    ProcessUnionFightEnter(notification.GetData<ProtoGuildWar.C0783_GuildWarEnterRespMessage>());
                    break;
                case 784:
                    ProcessUnionFightResult(notification.GetData<ProtoGuildWar.C0784_GuildWarResultNotifyMessage>());
                    break;
                case 785:
                    ProcessUnionFightStateNotify(notification.GetData<ProtoGuildWar.C0785_GuildWarNotifyMessage>());
                    break;
                case 786:
                    ProcessUnionFightEnterNotify(notification.GetData<ProtoGuildWar.C0786_GuildWarEnterNotifyMessage>());
                    break;
                case 787:
                    ProcessUnionFightTimer(notification.GetData<ProtoGuildWar.C0787_GuildWarTimeNotifyMessage>());
                    break;
                case 788:
                    ProcessUnionFightFlag(notification.GetData<ProtoGuildWar.C0788_GuildWarBannerNotifyMessage>());
                    break;
                case 790:
                    ProcessUnionFightHelp(notification.GetData<ProtoGuildWar.C0790_GuildWarDescRespMessage>());
                    break;
                case 760:
                    // Artifact data notifications are passed straight to PracticeManager, and no
                    // panel is opened here.
                    PracticeManager.GetInst().RefreshPractivateNofity(notification.GetData<ProtoArtifact.C0760_ArtifactDataNotifyMessage>());                                         
					break;
                case 761:
                    // For an upgrade reply, a result of 1 makes PracticeManager refresh with the
                    // full message. Any other result skips that step.
                    ProtoArtifact.C0761_ArtifactUpgradeRespMessage t_761 = notification.GetData<ProtoArtifact.C0761_ArtifactUpgradeRespMessage>();
                    if (1 == t_761.result)
                    {
                        PracticeManager.GetInst().RefreshPractiveUp(t_761);
                    }
                    // The info text is shown whenever it is non-empty, after success and failure
                    // alike, so the reply decides whether a success also gets a message.
                    if (!String.IsNullOrEmpty(t_761.info))
                    {
                        AlertHelper.Text(t_761.info, 3.0f);
                    }
                    break;
                case 762:
                    // A star reply follows the same pattern as 761: refresh only on result 1, and
                    // an alert for any non-empty info.
                    ProtoArtifact.C0762_ArtifactStarRespMessage t_762 = notification.GetData<ProtoArtifact.C0762_ArtifactStarRespMessage>();
                    if (1 == t_762.result)
                    {
                        PracticeManager.GetInst().RefreshPractiveActivate(t_762);
                    }
                    if (!String.IsNullOrEmpty(t_762.info))
                    {
                        AlertHelper.Text(t_762.info, 3.0f);
                    }
                    break;
                case 763:
                    // No payload is read for this ID. It only opens the practice module's panel
                    // with argument 0.
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefinePractice.MODULE_ID, 0);
                    break;
                case 1820:
                    ProcessUnionCityFightPanel(notification.GetData<ProtoGuildBattle.C1820_GuildBattlePanelRespMessage>());
                    break;
                case 1821:
                    ProcessUnionCityFightBattleButtons(notification.GetData<ProtoGuildBattle.C1821_GuildBattleButtonRespMessage>());
                    break;
                case 1822:
                    ProcessUnionCityFightDeclare(notification.GetData<ProtoGuildBattle.C1822_GuildBattleDeclareRespMessage>());
                    break;
                case 1823:
                    ProcessUnionCityFightEnter(notification.GetData<ProtoGuildBattle.C1823_GuildBattleEnterRespMessage>());
                    break;
                case 1824:
                    ProcessUnionCityFightRepair(notification.GetData<ProtoGuildBattle.C1824_GuildBattleRepairRespMessage>());
                    break;
                case 1825:
                    ProcessUnionCityFightBattleInfo(notification.GetData<ProtoGuildBattle.C1825_GuildBattleInfoNotifyMessage>());
                    break;
                case 1826:
                    // Cases 1826, 1827 and 1828 all go to ProcessUnionCityFightShowHint, which
                    // takes object so the three unrelated message types can share it.
                    ProcessUnionCityFightShowHint(notification.GetData<ProtoGuildBattle.C1826_GuildBattlePillarNotifyMessage>());
                    break;
                case 1827:
                    ProcessUnionCityFightShowHint(notification.GetData<ProtoGuildBattle.C1827_GuildBattleNpcDeathNotifyMessage>());
                    break;
                case 1828:
                    ProcessUnionCityFightShowHint(notification.GetData<ProtoGuildBattle.C1828_GuildBattleTipsNotifyMessage>());
                    break;
                case 1830:
                    ProcessUnionCityFightResult(notification.GetData<ProtoGuildBattle.C1830_GuildBattleResultNotifyMessage>());
                    break;
                case 1831:
                    ProcessUnionCityFightGetReward(notification.GetData<ProtoGuildBattle.C1831_GuildBattleRewardRespMessage>());
                    break;
                case 1829:
                    ProcessUnionCityFightMap(notification.GetData<ProtoGuildBattle.C1829_GuildBattleSmallMapRespMessage>());
                    break;
                case 1300:
                    ProcessUnionSoulMain(notification.GetData<ProtoGuildTower.C1300_GuildTowerPanelRespMessage>());
                    break;
                case 1302:
                    ProcessUnionSoul(notification.GetData<ProtoGuildTower.C1302_GuildTowerInfoNotifyMessage>());
                    break;
                case 1303:
                    ProcessUnionSoulRefreshData(notification.GetData<ProtoGuildTower.C1303_GuildTowerRankNotifyMessage>());
                    break;
                case 1304:
                    ProcessUnionSoulResult(notification.GetData<ProtoGuildTower.C1304_GuildTowerResultNotifyMessage>());
                    break;
                default:
                    isUsed = false;
                    break;
            }
            if (isUsed)
            {
                notification.MarkUsed();
            }
        }
        catch (Exception ex)
        {
            // An exception from GetData or from any handler is logged here with the command ID, or
            // 0 when the notification is null. It is not rethrown, so the event call returns
            // normally.
            UnityEngine.Debug.LogErrorFormat("OnMessageReceived CommandID:{0} Error:{1}", new object[] { notification != null ? notification.CommandId : 0, ex });
        }
    }

    /// <summary>
    /// On success, if the alliance panel is open, page 1 of the type 1 list is requested.
    /// ProcessUnionListRespMessage routes that C1701 reply to ALLIANCE_LIST_REFRESH because the
    /// panel is open. The module is then given the ally guild name whether or not the panel was
    /// open. On failure only failureInfo is shown.
    /// </summary>
    private void ProcessGuildApplicationOneKeyRefreshMsg(ProtoGuild.C1737_GuildAllyOneKeyRespMessage notify)
    {
        if (notify.success)
        {
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_Alliance))
            {
                ProtoGuild.C1701_GuildListReqMessage list_msg = new ProtoGuild.C1701_GuildListReqMessage();
                // pageIndex starts at 1, and type 1 selects the alliance list, matching case 1 in
                // ProcessUnionListRespMessage.
                list_msg.pageIndex = 1;
                list_msg.type = 1;
                Notification chat_notify1 = GameServerHelper.GetInstance().GetMessage(1701);
                chat_notify1.SetData<ProtoGuild.C1701_GuildListReqMessage>(list_msg);
                GameServerHelper.GetInstance().SendMessage(chat_notify1);
            }
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionModuleCustomOperations.PEOPLE_ALLIANCE_REFRESH, notify.guildAllyName);
        }
        else
        {
            AlertHelper.Text(notify.failureInfo, 3.0f);
        }
    }

    //获取取消同盟请求
    private void ProcessGuildDisallyRefreshMsg(ProtoGuild.C1732_GuildDisallyRespMessage notify)
    {
        // Same flow as the one-key alliance reply: a page 1, type 1 list request while the
        // alliance panel is open. The difference is that PEOPLE_ALLIANCE_REFRESH receives an empty
        // string instead of a guild name.
        if (notify.success)
        {
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_Alliance))
            {
                ProtoGuild.C1701_GuildListReqMessage list_msg = new ProtoGuild.C1701_GuildListReqMessage();
                list_msg.pageIndex = 1;
                list_msg.type = 1;
                Notification chat_notify1 = GameServerHelper.GetInstance().GetMessage(1701);
                chat_notify1.SetData<ProtoGuild.C1701_GuildListReqMessage>(list_msg);
                GameServerHelper.GetInstance().SendMessage(chat_notify1);
            }

            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionModuleCustomOperations.PEOPLE_ALLIANCE_REFRESH,string.Empty);
        }
        else
        {
            AlertHelper.Text(notify.failureInfo, 3.0f);
        }
    }

    //获取同盟申请结果
    private void ProcessGuildAllianceApplicationRefreshMsg(ProtoGuild.C1733_GuildAllyApplyRespMessage notify)
    {
        // An alliance application reply refreshes exactly like the one-key alliance reply. On
        // success it sends a list request when the alliance panel is open, then passes
        // guildAllyName to the module.
        if (notify.success)
        {
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_Alliance))
            {
                ProtoGuild.C1701_GuildListReqMessage list_msg = new ProtoGuild.C1701_GuildListReqMessage();
                list_msg.pageIndex = 1;
                list_msg.type = 1;
                Notification chat_notify1 = GameServerHelper.GetInstance().GetMessage(1701);
                chat_notify1.SetData<ProtoGuild.C1701_GuildListReqMessage>(list_msg);
                GameServerHelper.GetInstance().SendMessage(chat_notify1);
            }
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionModuleCustomOperations.PEOPLE_ALLIANCE_REFRESH, notify.guildAllyName);
        }
        else
        {
            AlertHelper.Text(notify.failureInfo, 3.0f);
        }
    }

    //获取宣战成功
    private void ProcessGuildWarRefreshMsg(ProtoGuild.C1763_GuildWarApplyRespMessage notify)
    {
        // On success with the war panel open, page 1 of the type 2 list is requested;
        // ProcessUnionListRespMessage routes that reply to WAR_LIST_REFRESH. The whole reply also
        // goes to WAR_ONEKEY_REFRESH. PEOPLE_WAR_REFRESH with guildWarName runs even when the
        // panel is closed.
        if (notify.success)
        {
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_WAR))
            {
                ProtoGuild.C1701_GuildListReqMessage list_msg = new ProtoGuild.C1701_GuildListReqMessage();
                list_msg.pageIndex = 1;
                list_msg.type = 2;
                Notification chat_notify1 = GameServerHelper.GetInstance().GetMessage(1701);
                chat_notify1.SetData<ProtoGuild.C1701_GuildListReqMessage>(list_msg);
                GameServerHelper.GetInstance().SendMessage(chat_notify1);

                // Sent only while the war panel is open, unlike the PEOPLE_WAR_REFRESH call that
                // follows the if block.
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionWarModuleCostomOperations.WAR_ONEKEY_REFRESH, notify);
            }
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionModuleCustomOperations.PEOPLE_WAR_REFRESH, notify.guildWarName);
        }
        else
        {
            AlertHelper.Text(notify.failureInfo, 3.0f);
        }
    }

    //获取取消宣战成功
    private void ProcessGuildRemoveWarRefreshMsg(ProtoGuild.C1764_GuildWarRemoveRespMessage notify)
    {
        // Same list refresh as a declaration reply, but there is no WAR_ONEKEY_REFRESH call, and
        // PEOPLE_WAR_REFRESH receives an empty string.
        if (notify.success)
        {
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_WAR))
            {
                ProtoGuild.C1701_GuildListReqMessage list_msg = new ProtoGuild.C1701_GuildListReqMessage();
                list_msg.pageIndex = 1;
                list_msg.type = 2;
                Notification chat_notify1 = GameServerHelper.GetInstance().GetMessage(1701);
                chat_notify1.SetData<ProtoGuild.C1701_GuildListReqMessage>(list_msg);
                GameServerHelper.GetInstance().SendMessage(chat_notify1);
            }

            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionModuleCustomOperations.PEOPLE_WAR_REFRESH, string.Empty);
        }
        else
        {
            AlertHelper.Text(notify.failureInfo, 3.0f);
        }
    }

    //获取建造信息
    private void ProcessGuildBuildRespRefreshMsg(ProtoGuild.C1765_GuildBuildRespMessage notify)
    {
        // Replaces the building cache instead of merging into it. The cache is emptied first and
        // then refilled keyed by buildId, so buildings absent from this reply drop out of it.
        UnionInfoManager.GetInstance().builditems.Clear();
        for (int i = 0; i < notify.buildItems.Count; i++)
        {
            UnionInfoManager.GetInstance().builditems.Add(notify.buildItems[i].buildId, notify.buildItems[i]);
        }
        // The module is handed the raw list from the reply, not the cache that was just filled.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionModuleCustomOperations.STRUCT_REFRESH, notify.buildItems);
    }

    //获取建筑升级返回
    private void ProcessGuildBuildUPRespRefreshMsg(ProtoGuild.C1766_GuildBuildUpRespMessage notify)
    {
        // A null buildItem skips every state and panel update. Only the failureInfo alert at the
        // end still runs.
        if (notify.buildItem != null)
        {
            // For the HALL and YUANLIN buildings with canLevelUp set, the module is called with
            // UI_MAIN as its operation and the whole reply. Other building ids never take this
            // path.
            if (notify.buildItem.buildId == (int)BuildID.HALL && notify.canLevelUp) SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_MAIN, notify);
            if (notify.buildItem.buildId == (int)BuildID.YUANLIN && notify.canLevelUp) SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_MAIN, notify);

            // Stores this reply's building under its buildId in the cache that
            // ProcessGuildBuildRespRefreshMsg fills. It then records the funds the reply reports.
            UnionInfoManager.GetInstance().builditems[notify.buildItem.buildId] = notify.buildItem;
            UnionInfoManager.GetInstance().mGuildFunds = notify.guildFunds;
            // When no UnionMainUI1 comes back, because the panel is closed or is another type, the
            // as cast gives null and the reward state update is skipped.
            UnionMainUI1 UnionMain = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_MAIN) as UnionMainUI1;
            if (UnionMain != null)
            {
                UnionMain.UpdateRewardState(notify.buildItem.buildId, notify.buildItem);
            }
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionModuleCustomOperations.MONEY_REFRESH, notify.guildFunds);
        }
        // Runs after every reply, with or without buildItem, so failureInfo is also shown after an
        // upgrade that went through if the reply fills it.
        AlertHelper.Text(notify.failureInfo, 3.0f);
    }

    /// <summary>
    /// Caches the new fund total in UnionInfoManager and pushes it to MONEY_REFRESH. The
    /// build-upgrade and donation replies take the same two steps.
    /// </summary>
    private void ProcessGuildFunsUPRespRefreshMsg(ProtoGuild.C1767_GuildFundsNotifyMessage notify)
    {
        UnionInfoManager.GetInstance().mGuildFunds = notify.funds;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionModuleCustomOperations.MONEY_REFRESH, notify.funds);
    }

    //获取公会改名响应
    private void ProcessGuildRenameRefreshMsg(ProtoGuild.C1768_GuildRenameRespMessage notify)
    {
        // Opens the rename panel with the reply every time. No success flag is checked here,
        // unlike the 1769 handler.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_RE_NAME_UI, notify);
    }

    //获取公会改名成功
    private void ProcessGuildRenameSucceedRefreshMsg(ProtoGuild.C1769_GuildRenameSucceedRespMessage notify)
    {
        // On success the rename panel opened by the 1768 handler is closed and CHANGE_NAME
        // receives the new name. On failure the panel stays open and failureInfo is shown.
        if (notify.success)
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_RE_NAME_UI);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionModuleCustomOperations.CHANGE_NAME,notify.UnionName);
        }
        else
        {
            AlertHelper.Text(notify.failureInfo, 3.0f);
        }
    }

    //删除公会战宣战的小喇叭
    void ProcessKillUI2(ProtoGuildWar.C0801_GuildWarPutBannerNotifyMessage msg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBattleField.MODULE_ID, XBModuleDefine.DefineBattleField.UI_KILL2, msg);
    }

    //加入公会是否允许
    void ProcessUnionAutoAgree(ProtoGuild.C1699_GuildAutoJoinUpdateRespMessage msg)
    {
        // info is shown before status is checked, so it appears for both outcomes.
        AlertHelper.Text(msg.info, 3.0f);

        if (msg.status == 1) return; //如果状态1就是失败不执行下面

        // Reached only when status is not 1. The open flag is passed with SET_AUTO_AGREE as the
        // operation.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.SET_AUTO_AGREE, msg.open);
    }

    //回复公会信息
    private void ProcessUnionMainRespMessage(ProtoGuild.C1700_GuildDetailRespMessage notify)
    {

        // Position id and funds are written to UnionInfoManager, and the SDK group is queried with
        // the role's current guild, all before the main panel is opened or refreshed.
        UnionInfoManager.GetInstance().mPositonID = notify.myPositionId;
        UnionInfoManager.GetInstance().mGuildFunds = notify.funds;
        SDKConnecterRoot.QuerySDKGroup(RoleCharacter.GetInstance().RolePlayer.getRoleGuild);

        // The main panel is opened with the reply the first time. While it is open, the same reply
        // goes through MAIN_REFRESH instead, so the repeated 1700 replies from create, join,
        // member operations and level-ups refresh it rather than reopen it.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_MAIN))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_MAIN, notify);
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionModuleCustomOperations.MAIN_REFRESH, notify);
        }
    }

    //回复工会列表
    private void ProcessUnionListRespMessage(ProtoGuild.C1701_GuildListRespMessage notify)
    {
        // The type field picks the panel: 0 is the guild list, 1 the alliance list and 2 the war
        // list, matching the type values this class puts in its list requests. A closed panel is
        // opened with the reply and an open one is refreshed through its module operation. Any
        // other type is ignored.
        switch (notify.type)
        {
            case 0://工会列表

                if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_LIST))
                {
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_LIST, notify);
                }
                else
                {
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionModuleCustomOperations.UNION_LIST_REFRESH, notify);
                }
                break;
            case 1://工会同盟   
                if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_Alliance))
                {
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_Alliance, notify);
                }
                else
                {
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionModuleCustomOperations.ALLIANCE_LIST_REFRESH, notify);
                }
                break;
            case 2://工会宣战
                if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_WAR))
                {
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_WAR, notify);
                }
                else
                {
                    // The war list refresh takes its operation from
                    // UnionWarModuleCostomOperations, not from the enum used by the other two
                    // branches.
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionWarModuleCostomOperations.WAR_LIST_REFRESH, notify);
                }
                break;
            default:
                break;
        }
    }

    //回复工会创建
    private void ProcessUnionCreateRespMessage(ProtoGuild.C1702_GuildCreateRespMessage notify)
    {
        // On failure, failureInfo is shown and the method stops, leaving the create and list
        // panels as they were.
        if (!notify.success)
        {
            AlertHelper.Text(notify.failureInfo, 3.0f);
            return;
        }
        AlertHelper.Text(ManualLangCommon.GetString((int)UIGuildMode.Create_Succeed), 3.0f);
        //关闭自身
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_CREATE))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_CREATE);
        }

        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_LIST))
        {
            //关闭列表页面
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_LIST);
        }
        // After both panels are closed, guild details are requested. The 1700 reply reaches
        // ProcessUnionMainRespMessage, which opens the main panel if it is not already open.
        ProtoGuild.C1700_GuildDetailReqMessage msg = new ProtoGuild.C1700_GuildDetailReqMessage();
        Notification notify2 = GameServerHelper.GetInstance().GetMessage(1700);
        notify2.SetData<ProtoGuild.C1700_GuildDetailReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notify2);
        // The role's guild id and displayed guild name come from this reply, and the SDK group is
        // queried with the new guild id.
        RoleCharacter.GetInstance().RolePlayer.setRoleGuildId(notify.guildId);
        RoleCharacter.GetInstance().PlayerModel.SetUnionInfo(notify.guildName);
        SDKConnecterRoot.QuerySDKGroup(notify.guildId);
    }

    //回复工会设置
    private void ProcessUnionEditRespMessage(ProtoGuild.C1703_GuildDetailEditRespMessage notify)
    {
        if (notify.success)
        {
            AlertHelper.Text(ManualLangCommon.GetString((int)UIGuildMode.Set_Succeed), 3.0f);
        }else
        {
            AlertHelper.Text(notify.failureInfo, 3.0f);
        }
    }

    //回复工会成员列表
    private void ProcessUnionMemberRespMessage(ProtoGuild.C1704_GuildMembersRespMessage notify)
    {
        UnionInfoManager.GetInstance().mPositonID = notify.myPositionId;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionModuleCustomOperations.MEMBER_REFRESH, notify.items);
    }

    //回复工会申请
    private void ProcessUnionJoinRespMessage(ProtoGuild.C1706_GuildJoinRespMessage notify)
    {
        // failureInfo is shown before success is checked, so it also appears on success if the
        // reply fills it.
        AlertHelper.Text(notify.failureInfo, 3.0f);
        if (!notify.success) return;
        // With flag false, the application-succeeded text is shown and the list panel gets
        // UNION_LIST_REFRESH_JOIN_APPLY. With flag true, the guild id is set, and if the list
        // panel is open it is closed and guild details are requested.
        if (!notify.flag)
        {
            AlertHelper.Text(ManualLangCommon.GetString((int)UIGuildMode.Applocation_Succeed), 3.0f);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionModuleCustomOperations.UNION_LIST_REFRESH_JOIN_APPLY, notify);
        }
        else
        {
            // SetRoleGuildId must run first, because the SDK group query on the next step reads
            // the guild back from RolePlayer.
            UnionInfoManager.GetInstance().SetRoleGuildId();
            SDKConnecterRoot.QuerySDKGroup(RoleCharacter.GetInstance().RolePlayer.getRoleGuild);
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_LIST))
            {
                //发送请求公会详情协议 用完关闭自身
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_LIST);
                ProtoGuild.C1700_GuildDetailReqMessage msg = new ProtoGuild.C1700_GuildDetailReqMessage();
                Notification notify2 = GameServerHelper.GetInstance().GetMessage(1700);
                notify2.SetData<ProtoGuild.C1700_GuildDetailReqMessage>(msg);
                GameServerHelper.GetInstance().SendMessage(notify2);
            }
        }
        // Reached from both successful branches, so the displayed guild name is updated even when
        // only an application was recorded.
        RoleCharacter.GetInstance().PlayerModel.SetUnionInfo(notify.guildName);
    }

    //回复工会离开
    private void ProcessUnionLeaveRespMessage(ProtoGuild.C1707_GuildLeaveRespMessage notify)
    {
        // On failure nothing is cleared and no panel is closed.
        if (!notify.success)
        {
            AlertHelper.Text(notify.failureInfo, 3.0f);
            return;
        }
        AlertHelper.Text(ManualLangCommon.GetString((int)UIGuildMode.TheGuild_Leave), 3.0f);
        // The role's guild id, the displayed guild name and the SDK group are all reset with empty
        // strings before the member and main panels are closed.
        RoleCharacter.GetInstance().RolePlayer.setRoleGuildId(string.Empty);
        RoleCharacter.GetInstance().PlayerModel.SetUnionInfo(string.Empty);
        SDKConnecterRoot.QuerySDKGroup(string.Empty);
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_MEMBER))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_MEMBER);
        }
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_MAIN);
        }
    }

    //回复对方职务操作
    private void ProcessUnionMemOpResopMessage(ProtoGuild.C1705_GuildSpecialOperationRespMessage notify)
    {
        // Failure only alerts. On success, types 0, 1 and 2 each show their own success text. Any
        // other type shows no text but still triggers both refresh requests.
        if (!notify.success)
        {
            AlertHelper.Text(notify.failureInfo, 3.0f);
            return;
        }
        if (notify.type == 0)
        {
            AlertHelper.Text(ManualLangCommon.GetString((int)UIGuildMode.Depose_Succeed), 3.0f);
        }
        else if (notify.type == 1)
        {
            AlertHelper.Text(ManualLangCommon.GetString((int)UIGuildMode.Gangup_Succeed), 3.0f);
        }
        else if (notify.type == 2)
        {
            AlertHelper.Text(ManualLangCommon.GetString((int)UIGuildMode.Appoint_Succeed), 3.0f);
        }
        // Guild details (1700) and the member list (1704) are both re-requested. Their replies
        // reach ProcessUnionMainRespMessage and ProcessUnionMemberRespMessage, which refresh the
        // cached position id and the panels.
        ProtoGuild.C1700_GuildDetailReqMessage GuildDetailreqMessage = new ProtoGuild.C1700_GuildDetailReqMessage();
        Notification GuildDetailnotify = GameServerHelper.GetInstance().GetMessage(1700);
        GuildDetailnotify.SetData<ProtoGuild.C1700_GuildDetailReqMessage>(GuildDetailreqMessage);
        GameServerHelper.GetInstance().SendMessage(GuildDetailnotify);

        //刷新下成员
        ProtoGuild.C1704_GuildMembersReqMessage memberMsg = new ProtoGuild.C1704_GuildMembersReqMessage();
        Notification memberNotify = GameServerHelper.GetInstance().GetMessage(1704);
        memberNotify.SetData<ProtoGuild.C1704_GuildMembersReqMessage>(memberMsg);
        GameServerHelper.GetInstance().SendMessage(memberNotify);
    }

    //回复自己职务信息
    private void ProcessUnionPositionMsg(ProtoGuild.C1708_GuildPositionDataRespMessage notify)
    {
        UnionInfoManager.GetInstance().setData(notify);
        
    }

    /// <summary>
    /// Opens the donate panel with the reply when it is closed, and otherwise pushes the reply
    /// through DONATE_REFRESH. The donation reply relies on this to refresh an open panel.
    /// </summary>
    private void ProcessUnionDonatePanelMsg(ProtoGuild.C1709_GuildDonatePanelRespMessage notify)
    {
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_DONATE))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_DONATE, notify);
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionModuleCustomOperations.DONATE_REFRESH, notify);
        }
    }

    private void ProcessUnionDonateMsg(ProtoGuild.C1710_GuildDonateRespMessage notify)
    {
        if (notify.success)
        {
            // info can hold several messages joined by '^', and each is shown as its own alert.
            // For example "a^b" shows "a" and then "b", while text with no '^' is shown once.
            string[] str = notify.info.Split('^');
            foreach (string stmp in str)
            {
                AlertHelper.Text(stmp, 3.0f);
            }
            
            UnionInfoManager.GetInstance().mGuildFunds = notify.funds;
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionModuleCustomOperations.MONEY_REFRESH, notify.funds);

            // Re-requests the donate panel so that its 1709 reply refreshes the open panel through
            // ProcessUnionDonatePanelMsg.
            ProtoGuild.C1709_GuildDonatePanelReqMessage msg = new ProtoGuild.C1709_GuildDonatePanelReqMessage();
            Notification notify2 = GameServerHelper.GetInstance().GetMessage(1709);
            notify2.SetData<ProtoGuild.C1709_GuildDonatePanelReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(notify2);
        }
        else
        {
            // On failure info is shown whole, without splitting on '^'.
            AlertHelper.Text(notify.info, 3.0f);
        }
    }

    //回复职位变动
    private void ProcessUnionPosNotifyMsg(ProtoGuild.C1712_GuildTitleNotifyMessage notify)
    {
        // Looks up a player actor by the role id converted to a string. If none is found, or it
        // has no PlayerModel, the title change is dropped.
        XBPlayerCharacter actor = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, notify.roleId.ToString()) as XBPlayerCharacter;
        if (null != actor 
            &&
           null != actor.PlayerModel)
        {
            actor.PlayerModel.SetUnionInfo(notify.title);
        }
    }

    //任务单
    private void ProcessUnionTaskMsg(ProtoGuild.C1713_GuildQuestPanelRespMessage notify)
    {
        // When the task panel is already open, the reply is passed to CallModule with the panel id
        // UI_UNION_TASK as the operation, not with a UnionModuleCustomOperations value.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_TASK))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_TASK, notify);
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_TASK, notify);
        }
    }

    private void ProcessUnionTaskRefreshMsg(ProtoGuild.C1714_GuildQuestRefreshRespMessage notify) 
    {
        // On success the task panel is re-requested, and its 1713 reply reaches
        // ProcessUnionTaskMsg. Nothing from this reply is used beyond success and failureInfo.
        if (notify.success)
        {
            //刷新下任务面板
            ProtoGuild.C1713_GuildQuestPanelReqMessage panelMsg = new ProtoGuild.C1713_GuildQuestPanelReqMessage();
            Notification panelNotify = GameServerHelper.GetInstance().GetMessage(1713);
            panelNotify.SetData<ProtoGuild.C1713_GuildQuestPanelReqMessage>(panelMsg);
            GameServerHelper.GetInstance().SendMessage(panelNotify);
        }
        else
        {
            AlertHelper.Text(notify.failureInfo, 3.0f);
        }
    }

    private void ProcessUnionMessageMsg(ProtoGuild.C1715_GuildMessagePanelRespMessage notify)
    {
        // Message panel data only goes to the module through MESSAGE_REFRESH; no panel is opened
        // here.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionModuleCustomOperations.MESSAGE_REFRESH, notify);
    }

    private void ProcessUnionJoinReplyMsg(ProtoGuild.C1716_GuildReplyJoinRespMessage notify)
    {
        // failureInfo is shown whenever it is non-empty, whatever success says.
        if (!string.IsNullOrEmpty(notify.failureInfo))
        {
            AlertHelper.Text(notify.failureInfo, 3.0f);
        }
        // On success the message panel is re-requested (1715). The module then receives newNumber,
        // converted to a string, with ONLINE_PLUS1, and guildAllyName with
        // PEOPLE_ALLIANCE_REFRESH.
        if(notify.success)
        {
            //刷新下列表
            ProtoGuild.C1715_GuildMessagePanelReqMessage msg = new ProtoGuild.C1715_GuildMessagePanelReqMessage();
            Notification notify2 = GameServerHelper.GetInstance().GetMessage(1715);
            notify2.SetData<ProtoGuild.C1715_GuildMessagePanelReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(notify2);

            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionModuleCustomOperations.ONLINE_PLUS1, notify.newNumber.ToString());
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionModuleCustomOperations.PEOPLE_ALLIANCE_REFRESH, notify.guildAllyName);
        }
    }

    //工会升级刷新页面
    private void ProcessUnionLevelUpMsg(ProtoGuild.C1718_GuildPanelUpdateNotifyMessage notify)
    {
        // Guild details are re-requested only while the main panel is open. Otherwise the
        // notification has no effect.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_MAIN))
        {
            ProtoGuild.C1700_GuildDetailReqMessage req = new ProtoGuild.C1700_GuildDetailReqMessage();
            Notification notify1 = GameServerHelper.GetInstance().GetMessage(1700);
            notify1.SetData<ProtoGuild.C1700_GuildDetailReqMessage>(req);
            GameServerHelper.GetInstance().SendMessage(notify1);
        }
    }

    private void ProcessUnionBossMsg(ProtoGuild.C1721_GuildBossPanelRespMessage resp)
    {
        // Inside the FactionLogic scene the reply is used for navigation instead of a panel: the
        // player auto-walks under a Worship-flagged NavSession aimed at resp.point.npcId. In any
        // other scene the boss panel opens with the reply.
        if (SceneType.FactionLogic == SteinSceneManager.GetInstance().CurSceneData.sceneType)
        {
            RoleCharacter player = RoleCharacter.GetInstance();
            NavSession ns = new NavSession(UnityEngine.Vector3.zero, NavSession.NavFlag.Worship, "-1", resp.point.npcId);
            player.AutoGotoPos(ns);
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_Boss, resp);
        }
    }

    private void ProcessUnionPositionSetPanel(ProtoGuild.C1722_GuildAppointPanelRespMessage resp)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_POSITION_SET_UI, resp);
    }   

    private void ProcessUnionOtherViewMsg(ProtoGuild.C1723_GuildDetailRespMessage resp)
    {
        // The other-guild view opens only while the guild list or the resource-fight main panel is
        // open. Otherwise the reply is dropped, though the dispatcher still marks it used.
        if ( SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_LIST)
            || SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnionResFight.MODULE_ID, XBModuleDefine.DefineUnionResFight.UI_MAIN))//没有UnionListPage界面开着就不去冲界面，UnionListPage也决定了在列表界面点的查看详情
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_OTHER_VIEW, resp);
    }

    private void ProcessUnionOneKey(ProtoGuild.C1724_GuildJoinOneKeyRespMessage msg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnion.MODULE_ID, (int)UnionModuleCustomOperations.ONEKEY_REFRESH, msg);
    }

    //工会条件查看
    private void ProcessUnionConditionList(ProtoGuild.C1726_GuildCondRespMessage msg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_CONDITION_UI, msg);
    }

    //工会条件设置
    private void ProcessUnionConditionSet(ProtoGuild.C1727_GuildSetCondRespMessage msg)
    {
        // Only a non-empty info is shown; the reply changes no state.
        if (!string.IsNullOrEmpty(msg.info))
        {
            AlertHelper.Text(msg.info, 3.0f);
        }
    }
    //工会BOSS战斗提示
    private void ProcessUnionBossBattleTip(ProtoGuild.C1729_GuildBossTipsNotifyMessage msg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_BOSS_TIP_UI, msg);
    }

    //工会管理变化通知
    private void ProcessUnionGroupStateNotify(ProtoGuild.C1697_GuildGroupStateNotifyMessage msg)
    {
        // The warning is logged for every notification. The SDK group is then re-queried with the
        // guild the role currently has.
        UnityEngine.Debug.LogWarning("ProcessUnionGroupStateNotify !!!");
        SDKConnecterRoot.QuerySDKGroup(RoleCharacter.GetInstance().RolePlayer.getRoleGuild);
    }

    //工会管理操作回复
    private void ProcessUnionGroupOp(ProtoGuild.C1698_GuildGroupOpRespMessage msg)
    {
        // As with the condition reply, only a non-empty info is shown.
        if (!string.IsNullOrEmpty(msg.info))
        {
            AlertHelper.Text(msg.info, 3.0f);
        }
    }
    //进入供奉界面
    private void ProcessWorshipPanelInfo(ProtoWorship.C1571_WorshipPanelRespMessage msg)
    {

        // The worship panel is opened before the reply's npc id is recorded in WorshipManager.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineWorshi.MODULE_ID, XBModuleDefine.DefineWorshi.UI_Main, msg);
        WorshipManager.GetInstance().AddNpcId(msg.npcId);
    }

    private void ProcessWorshipDatInfo(ProtoWorship.C1572_WorshipDataNotifyMessage msg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineWorshi.MODULE_ID, XBModuleDefine.DefineWorshi.UI_Worship, msg);
    }

    private void ProcessWorshipBOSSDatInfo(ProtoWorship.C1590_GuildBossListNotifyMessage msg)
    {
        // If the boss panel is already open, the worship panel is closed first. The boss panel is
        // then opened with the list in both cases.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineWorshi.MODULE_ID, XBModuleDefine.DefineWorshi.UI_WorshipBoss))
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineWorshi.MODULE_ID, XBModuleDefine.DefineWorshi.UI_Worship);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineWorshi.MODULE_ID, XBModuleDefine.DefineWorshi.UI_WorshipBoss, msg);
    }

    void ProcessWorshipPopupDatInfo(ProtoWorship.C1575_WorshipPopupNotifyMessage msg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineWorshi.MODULE_ID, XBModuleDefine.DefineWorshi.UI_WorshipPopup, msg);
    }

    void ProcessWorshipBOSSUpDateDatInfo(ProtoWorship.C1591_GuildBossChangeStateNotifyMessage msg)
    {
        // Boss state changes go to WorshipManger, whose type name differs from the WorshipManager
        // used by other handlers here.
        WorshipManger.GetInst().RefreshUpDateWorShipBoss(msg);
    }

    private void ProcessWorshipUpDatInfo(ProtoWorship.C1573_WorshipDataInfoNotifyMessage msg)
    {
        // Experience is updated only when a WorshipTempleUI comes back for the worship panel.
        // Otherwise the notification is ignored.
        WorshipTempleUI worship = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineWorshi.MODULE_ID, XBModuleDefine.DefineWorshi.UI_Worship) as WorshipTempleUI;
        if (worship != null)
        {
            worship.SetEXP(msg.worshipDataItem);
        }
    }

    //进入工会主场地
    private void ProcessInGuildLand(ProtoGuild.C1720_GuildEnterLandRespMessage msg)
    {
        // A result of 1 sets IsCanGoMapPso to true; this handler never sets it back to false. Any
        // other result shows info.
        if (1 == msg.result)
        {
            WorshipManager.GetInstance().IsCanGoMapPso = true;
        }
        else
        {
            AlertHelper.Text(msg.info, 3.0f);
        }
    }
    //供奉返回
    private void ProcessWorshipResult(ProtoWorship.C1570_WorshipRespMessage msg)
    {
        // info is shown for both outcomes. A result of 1 also closes the world map if it is open.
        if (1 == msg.result)
        {
            AlertHelper.Text(msg.info, 3.0f);
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSmallMap.MODULE_ID, XBModuleDefine.DefineSmallMap.UI_WorldMap))
            {
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineSmallMap.MODULE_ID, XBModuleDefine.DefineSmallMap.UI_WorldMap);
            }
        }
        else
        {
            AlertHelper.Text(msg.info, 3.0f);
        }
    }

    private void ProcessUnionResFightPanel(ProtoGuildRob.C1580_GuildRobPanelRespMessage pMsg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionResFight.MODULE_ID, XBModuleDefine.DefineUnionResFight.UI_MAIN, pMsg);
    }
    private void ProcessUnionResFightReward(ProtoGuildRob.C1581_GuildRobRewardPanelRespMessage pMsg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionResFight.MODULE_ID, XBModuleDefine.DefineUnionResFight.UI_REWARD, pMsg);
    }
    void ProcessUnionResFightInfo(ProtoGuildRob.C1583_GuildRobDescRespMessage pMsg)
    {
        // Builds a HelpData from the title string with id 319 and the reply's description, then
        // opens the shared help panel. ProcessUnionFightHelp does the same for type 0.
        HelpData data = new HelpData();
        data.setTitle(ManualLangCommon.GetString(319));
        data.setDes(pMsg.desc);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, XBModuleDefine.DefineHelp.UI_MAIN, data);
    }

    void ProcessUnionResFightInBattle(ProtoGuildRob.C1584_GuildRobScoreRespMessage pMsg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionResFight.MODULE_ID, XBModuleDefine.DefineUnionResFight.UI_DETAIL, pMsg);
    }

    void ProcessGuildRobQuest(ProtoGuildRob.C1585_GuildRobQuestNotifyMessage pMsg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionResFight.MODULE_ID, XBModuleDefine.DefineUnionResFight.UI_FIGHT_BOSS, pMsg);
    }

    void ProcessGuildRobBossRefresh(ProtoGuildRob.C1586_GuildRobBossRefreshNotifyMessage pMsg)
    {
        // The boss item is pushed only while the fight-boss panel is open. Otherwise the refresh
        // is dropped.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnionResFight.MODULE_ID, XBModuleDefine.DefineUnionResFight.UI_FIGHT_BOSS))
        {
            UnionResFightBOSSUI bossUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineUnionResFight.MODULE_ID, XBModuleDefine.DefineUnionResFight.UI_FIGHT_BOSS) as UnionResFightBOSSUI;
            bossUI.SetBossMessage(pMsg.bossItem);    
        }
    }

    #region 拍卖行
    private void ProcessUnionAuctionNotify(ProtoBid.C0350_BidMenuNotifyMessage pMsg)
    {
        // Menu data is only cached in UnionAuctionManager; no panel is touched here.
        UnionAuctionManager.GetInstance().MenuMsg = pMsg;
    }
    void ProcessUnionAuctionSearch(ProtoBid.C0351_BidQueryRespMessage pMsg)
    {
        // Any result other than 1 shows info and leaves the cached SearchMsg as it was. Only a
        // successful search replaces it.
        if (1 != pMsg.result)
        {
            AlertHelper.Text(pMsg.info, 3.0f);
            return;
        }
        UnionAuctionManager.GetInstance().SearchMsg = pMsg;
    }

    void ProcessUnionAuctionTryBuy(ProtoBid.C0352_BidBidRespMessage pMsg)
    {
        if (!string.IsNullOrEmpty(pMsg.info))
        {
            AlertHelper.Text(pMsg.info, 3.0f);
        }

        // Non-empty info has already been shown, whatever the result. With result 1, opType 1 goes
        // to RefreshTryBuyMsg and opType 2 to RefreshRemoveBuyMsg. Other opTypes and failed
        // results change nothing.
        if (1 == pMsg.result)
        {
            if (1 == pMsg.opType)
            {
                UnionAuctionManager.GetInstance().RefreshTryBuyMsg(pMsg);
            }
            else if (2 == pMsg.opType)
            {
                UnionAuctionManager.GetInstance().RefreshRemoveBuyMsg(pMsg);
            }
        }
    }

    void ProcessUnionAuctionRecord(ProtoBid.C0355_BidRecordsRespMessage pMsg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionAuction.MODULE_ID, XBModuleDefine.DefineUnionAuction.UI_INFO, pMsg);
    }
    #endregion

    #region 公会战逻辑
    private void ProcessUnionFightPanel(ProtoGuildWar.C0780_GuildWarPanelRespMessage pMsg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionFight.MODULE_ID, XBModuleDefine.DefineUnionFight.UI_MAIN, pMsg);
    }
    void ProcessUnionFightBetPanel(ProtoGuildWar.C0781_GuildWarGamblePanelRespMessage pMsg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionFight.MODULE_ID, XBModuleDefine.DefineUnionFight.UI_BET_UI, pMsg);
    }
    void ProcessUnionFightBetRequest(ProtoGuildWar.C0782_GuildWarGambleRespMessage pMsg)
    {
        // flag 1 closes the bet panel and reports the reply through OP_BET_STATE_CHANGE.
        // Separately, for any flag, info is shown only when it is longer than one character, so an
        // empty or single-character info stays silent.
        if (1 == pMsg.flag)
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineUnionFight.MODULE_ID, XBModuleDefine.DefineUnionFight.UI_BET_UI);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnionFight.MODULE_ID, XBModuleDefine.DefineUnionFight.OP_BET_STATE_CHANGE, pMsg);
        }
        //投注失败的情况
        if (pMsg.info.Length > 1)
        {
            AlertHelper.Text(pMsg.info, 3.0f); 
        }
    }
    void ProcessUnionFightEnter(ProtoGuildWar.C0783_GuildWarEnterRespMessage pMsg)
    {
        // Only a flag of 0 produces output, an alert with info. Any other flag is silent here.
        if (0 == pMsg.flag)
        {
            AlertHelper.Text(pMsg.info, 3.0f);
        }
    }
    void ProcessUnionFightResult(ProtoGuildWar.C0784_GuildWarResultNotifyMessage pMsg)
    {
        // Type -1 opens the personal result panel. Any other type first closes the battle panel
        // and the personal result panel, then opens the overall result panel.
        if (-1==pMsg.type)//个人通知
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionFight.MODULE_ID, XBModuleDefine.DefineUnionFight.UI_FIGHT_RESULT2, pMsg);
        }
        else
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineUnionFight.MODULE_ID, XBModuleDefine.DefineUnionFight.UI_BATTLE_UI);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineUnionFight.MODULE_ID, XBModuleDefine.DefineUnionFight.UI_FIGHT_RESULT2);
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionFight.MODULE_ID, XBModuleDefine.DefineUnionFight.UI_FIGHT_RESULT, pMsg);
        }
    }
    void ProcessUnionFightStateNotify(ProtoGuildWar.C0785_GuildWarNotifyMessage pMsg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnionFight.MODULE_ID, XBModuleDefine.DefineUnionFight.OP_BATTLE_STATE_CHANGE, pMsg);        
    }
    void ProcessUnionFightEnterNotify(ProtoGuildWar.C0786_GuildWarEnterNotifyMessage pMsg)
    {
        // The dialog is reset with InitAlert, filled by the setters and shown last. Its positive
        // button calls OnEnterUnionFight and its negative button has no callback.
        AlertHelper.InitAlert(null);
        AlertHelper.SetAlertTitle(ManualLangCommon.GetString((int)GuildWarMgrErrorCode.Alert_Title));        
        AlertHelper.SetAlertContent(pMsg.desc);
        AlertHelper.SetAlertButtonPositive(ManualLangCommon.GetString((int)GuildWarMgrErrorCode.Alert_Positive), OnEnterUnionFight, 10);
        AlertHelper.SetAlertButtonNegative(ManualLangCommon.GetString((int)GuildWarMgrErrorCode.Alert_Negative), null);
        AlertHelper.ShowAlert();
        // If the guild war main panel is open, its data is also re-requested (780), and that reply
        // goes to ProcessUnionFightPanel.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnionFight.MODULE_ID, XBModuleDefine.DefineUnionFight.UI_MAIN))
        {
            ProtoGuildWar.C0780_GuildWarPanelReqMessage msg = new ProtoGuildWar.C0780_GuildWarPanelReqMessage();
            Notification notify = GameServerHelper.GetInstance().GetMessage(780);
            notify.SetData<ProtoGuildWar.C0780_GuildWarPanelReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(notify);
        }
    }
    private void OnEnterUnionFight(object data)
    {
        // Sends an empty enter request (783) through the private wrappers and ignores the
        // callback's data argument. The reply comes back as case 783, which alerts only when flag
        // is 0.
        ProtoGuildWar.C0783_GuildWarEnterReqMessage msg = new ProtoGuildWar.C0783_GuildWarEnterReqMessage();
        Notification notify = GetMessage(783);
        notify.SetData<ProtoGuildWar.C0783_GuildWarEnterReqMessage>(msg);
        SendMessage(notify);
    }
    void ProcessUnionFightTimer(ProtoGuildWar.C0787_GuildWarTimeNotifyMessage pMsg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnionFight.MODULE_ID, XBModuleDefine.DefineUnionFight.OP_BATTLE_TIMER, pMsg);
    }
    void ProcessUnionFightFlag(ProtoGuildWar.C0788_GuildWarBannerNotifyMessage pMsg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnionFight.MODULE_ID, XBModuleDefine.DefineUnionFight.OP_FLAG_STATE, pMsg);
    }
    void ProcessUnionFightHelp(ProtoGuildWar.C0790_GuildWarDescRespMessage pMsg)
    {
        // Type 0 caches the text in mHelp and opens the shared help panel. Any other type caches
        // it in mRule and opens the guild war rule panel with the text itself.
        if (0 == pMsg.type)
        {
            UnionInfoManager.GetInstance().mHelp = pMsg.desc;
            HelpData data = new HelpData();
            data.setTitle(ManualLangCommon.GetString(319));
            data.setDes(pMsg.desc);
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, XBModuleDefine.DefineHelp.UI_MAIN, data);
        }
        else
        {
            UnionInfoManager.GetInstance().mRule = pMsg.desc;
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionFight.MODULE_ID, XBModuleDefine.DefineUnionFight.UI_FIGHT_RULE, pMsg.desc);        
        }
    }

    private void ProcessLongyuDataMessage(ProtoArtifact.C0760_ArtifactDataNotifyMessage notify)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefinePractice.MODULE_ID, XBModuleDefine.DefinePractice.UI_MAIN, notify);
    }
    #endregion


    #region 公会攻城战
    void ProcessUnionCityFightPanel(ProtoGuildBattle.C1820_GuildBattlePanelRespMessage msg)
    {
        // Opens the guild main panel with this reply when that panel is closed. The city-fight
        // main panel opens only when the guild main panel is already open.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_MAIN))
        {//用于第一面板请求返回工会信息时将唯一实例保存
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_MAIN, msg);
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionCityFight.MODULE_ID, XBModuleDefine.DefineUnionCityFight.UI_MAIN, msg);                        
        }
    }
    void ProcessUnionCityFightBattleButtons(ProtoGuildBattle.C1821_GuildBattleButtonRespMessage msg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnionCityFight.MODULE_ID, XBModuleDefine.DefineUnionCityFight.REFRESH_BATTLEBUTTONS, msg);
    }
    void ProcessUnionCityFightDeclare(ProtoGuildBattle.C1822_GuildBattleDeclareRespMessage msg)
    {
        // Only type 0 shows info; declare and enter replies of other types are silent here.
        if (0 == msg.type)
        {
            AlertHelper.Text(msg.info, 3.0f);
        }
    }
    void ProcessUnionCityFightEnter(ProtoGuildBattle.C1823_GuildBattleEnterRespMessage msg)
    {
        if (0 == msg.type)
        {
            AlertHelper.Text(msg.info, 3.0f);
        }
    }
    void ProcessUnionCityFightRepair(ProtoGuildBattle.C1824_GuildBattleRepairRespMessage msg)
    {
        // Type 0 shows info. Any other type passes the reply to REFRESH_REPAIR.
        if (0 == msg.type)
        {
            AlertHelper.Text(msg.info, 3.0f);
        }   
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnionCityFight.MODULE_ID, XBModuleDefine.DefineUnionCityFight.REFRESH_REPAIR, msg);
        }
    }
    void ProcessUnionCityFightBattleInfo(ProtoGuildBattle.C1825_GuildBattleInfoNotifyMessage msg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionCityFight.MODULE_ID, XBModuleDefine.DefineUnionCityFight.UI_BATTLE, msg);
    }
    /// <summary>
    /// Shared by C1826, C1827 and C1828, so the parameter is object. The hint popup is opened
    /// with the message the first time and refreshed through CallModule after that. Only the pillar
    /// message (C1826) is also forwarded as a battle result. For the other two types the as cast
    /// yields null and that step is skipped.
    /// </summary>
    void ProcessUnionCityFightShowHint(object msg)
    {
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnionCityFight.MODULE_ID, XBModuleDefine.DefineUnionCityFight.UI_HINT))
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnionCityFight.MODULE_ID, XBModuleDefine.DefineUnionCityFight.SHOW_HINT, msg);
        else
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionCityFight.MODULE_ID, XBModuleDefine.DefineUnionCityFight.UI_HINT, msg);

        // The cast succeeds only for C1826. That message is also sent with REFRESH_PILLARINFO
        // after the hint panel has been opened or refreshed.
        ProtoGuildBattle.C1826_GuildBattlePillarNotifyMessage msg1 = msg as ProtoGuildBattle.C1826_GuildBattlePillarNotifyMessage;
        if (msg1 != null)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnionCityFight.MODULE_ID, XBModuleDefine.DefineUnionCityFight.REFRESH_PILLARINFO, msg1);
        }
    }
    void ProcessUnionCityFightResult(ProtoGuildBattle.C1830_GuildBattleResultNotifyMessage msg)
    {
        // A result that arrives while the result panel is already open is ignored.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnionCityFight.MODULE_ID, XBModuleDefine.DefineUnionCityFight.UI_RESULT))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionCityFight.MODULE_ID, XBModuleDefine.DefineUnionCityFight.UI_RESULT, msg);
        }
    }
    void ProcessUnionCityFightGetReward(ProtoGuildBattle.C1831_GuildBattleRewardRespMessage msg)
    {
        // Type 1 triggers GET_REWARD with no payload; other types show info.
        if (1 == msg.type)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnionCityFight.MODULE_ID, XBModuleDefine.DefineUnionCityFight.GET_REWARD, null);            
        }
        else
        {
            AlertHelper.Text(msg.info, 3f);
        }
    }
    /// <summary>
    /// 工会攻城战地图被动开启。
    /// </summary>
    /// <param name="pMsg"></param>
    void ProcessUnionCityFightMap(ProtoGuildBattle.C1829_GuildBattleSmallMapRespMessage pMsg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionCityFightMap.MODULE_ID, XBModuleDefine.DefineUnionCityFightMap.UI_MAIN, pMsg);
    }
    #endregion

    #region 工会争霸战
    void ProcessUnionSoulMain(ProtoGuildTower.C1300_GuildTowerPanelRespMessage msg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionSoul.MODULE_ID, XBModuleDefine.DefineUnionSoul.UI_MAIN, msg);
    }
    void ProcessUnionSoul(ProtoGuildTower.C1302_GuildTowerInfoNotifyMessage msg)
    {        
        // Tower info opens the battle panel each time it arrives, while rank data only goes
        // through REFRESH_DATA.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionSoul.MODULE_ID, XBModuleDefine.DefineUnionSoul.UI_BATTLE, msg);      
    }
    void ProcessUnionSoulRefreshData(ProtoGuildTower.C1303_GuildTowerRankNotifyMessage msg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnionSoul.MODULE_ID, XBModuleDefine.DefineUnionSoul.REFRESH_DATA, msg);
    }
    void ProcessUnionSoulResult(ProtoGuildTower.C1304_GuildTowerResultNotifyMessage msg)
    {
        // After the result panel opens, auto fight is switched off through AutoFightManager.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionSoul.MODULE_ID, XBModuleDefine.DefineUnionSoul.UI_RESULT, msg);
        AutoFightManager.GetInst().SetAutoFightState(false, false);
    }
    #endregion
    /// <summary>
    /// 获取网络包
    /// </summary>
    /// <param name="cmdId"></param>
    /// <returns></returns>
    private Notification GetMessage(Int16 cmdId)
    {
        // Takes an Int16 command id and delegates to GameServerHelper. OnEnterUnionFight is its
        // only caller in this class; other handlers call GameServerHelper directly.
        return GameServerHelper.GetInstance().GetMessage(cmdId);
    }
    /// <summary>
    /// 发送消息到服务器消息
    /// </summary>
    /// <param name="message"></param>
    private void SendMessage(Notification message)
    {
        // Same delegation for sending. OnEnterUnionFight uses it, while the other handlers call
        // GameServerHelper.SendMessage inline.
        GameServerHelper.GetInstance().SendMessage(message);
    }
}
