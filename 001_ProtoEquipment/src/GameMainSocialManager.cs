/*
 * Routes server replies and notices for rankings, friends, mail, enemies, mentoring, friend zones,
 * the climb tower, platform SDK sharing and a guild bless bag to UI modules and helper managers.
 * Startup subscribes OnMessageReceived to the game server connector's MessageReceived event, and
 * Terminate removes that subscription, so the two should be called in pairs on the instance from
 * GetInstance. OnMessageReceived picks a case by command id, decodes the payload into its typed
 * message and passes it to a private Process method or handles it inline. Those methods mostly
 * open, refresh or close views through SteinModuleManager, show alert text, or send a follow-up
 * request through GameServerHelper. The only state held between messages is the role id waiting in
 * the friend-removal confirmation dialog.
 */
using System;
using Albenor;
using ProtoChat;
using ProtoFriend;
using ProtoMail;
using ProtoRank;
using ProtoEnemy;
using Albenor.Commons.Network;
using ProtoMaster;
using ProtoClimbTeam;
using UnityEngine;
using ProtoMsdk;
using Msdk;
using ProtoGuild;

/// <summary>
/// Sealed with a private constructor, so GetInstance is the only way to obtain an object;
/// per-message data is not kept except nRemoveFriendID.
/// </summary>
public sealed class GameMainSocialManager
{

    /// <summary>
    /// Assigned on the first GetInstance call and never cleared, so the same object serves every
    /// later caller.
    /// </summary>
    private static GameMainSocialManager mInstance;

    private GameMainSocialManager()
    {
    }

    /// <summary>
    /// Creates the instance on first use and returns the same one on every later call.
    /// </summary>
    public static GameMainSocialManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new GameMainSocialManager();
        }

        return mInstance;
    }


    /// <summary>
    /// Adds the handler to the connector event; calling this twice without Terminate in between
    /// adds it twice, and each message would then be handled twice.
    /// </summary>
    public void Startup()
    {
        GameServerHelper.GetInstance().Connector.MessageReceived += OnMessageReceived;
    }

    /// <summary>
    /// Removes the handler added by Startup; after this, social replies reaching the connector are
    /// no longer processed here.
    /// </summary>
    public void Terminate()
    {
        GameServerHelper.GetInstance().Connector.MessageReceived -= OnMessageReceived;
    }

    //Client means the one sent Request . Server means the one Response the request
    public void OnMessageReceived(IConnector connector, Notification notification)
    {
        // used starts true and only the default branch clears it, so MarkUsed runs for every
        // command matched by a case, including cases that do nothing further, and never for
        // unknown commands.
        bool used = true;
        // Any exception from GetData or from a handler is caught and logged with the command id,
        // so it does not propagate into the connector's event call; MarkUsed is then skipped for
        // that notification.
        try
        {
            // Answers and notices arrive under the negated command number, as for the other managers.
            switch (-notification.CommandId)
            {
                    #region 排行榜

                // Ranking replies are decoded into their own response types and forwarded
                // unchanged to the leaderboard handlers.
                case 810:
                    ProcessRankPanelInfo(notification.GetData<ProtoRank.C0810_RankLayoutRespMessage>());
                    break;
                case 811:
                    ProcessRankDetail(notification.GetData<ProtoRank.C0811_RankDetailsRespMessage>());
                    break;
                case 812:
                    ProcessMySelfRank(notification.GetData<ProtoRank.C0812_RankMyselfRespMessage>());
                    break;
                case 813:
                    ProcessRankDetail_Two(notification.GetData<ProtoRank.C0813_RankRoleDetailsRespMessage>());
                    break;

                    #endregion

                    #region 好友

                // Friend replies: cases are matched by value, so the out-of-order numbers among
                // them (1280–1282 before 1217, 1192–1196 last) do not change which handler runs.
                case 1201:
                    ProcessFriendPanelMsg(notification.GetData<ProtoFriend.C1201_FriendPanelRespMessage>());
                    break;
                case 1202:
                    ProcessFriendAddPanelMsg(notification.GetData<ProtoFriend.C1202_FriendAddPanelRespMessage>());
                    break;
                case 1203:
                    ProcessFriendAddMsg(notification.GetData<ProtoFriend.C1203_FriendAddRespMessage>());
                    break;
                case 1204:
                    ProcessFriendAddReplyMsg(notification.GetData<ProtoFriend.C1204_FriendAddReplyNotifyMessage>());
                    break;
                case 1207:
                    ProcessBlackListPanelMsg(notification.GetData<ProtoFriend.C1207_FriendBlockPanelRespMessage>());
                    break;
                case 1208:
                    ProcessBlackListAddMsg(notification.GetData<ProtoFriend.C1208_FriendBlockAddRespMessage>());
                    break;
                case 1209:
                    ProcessBlackListRemoveMsg(notification.GetData<ProtoFriend.C1209_FriendBlockRemoveRespMessage>());
                    break;
                case 1210:
                    ProcessFriendDeleteMsg(notification.GetData<ProtoFriend.C1210_FriendRemoveRespMessage>());
                    break;
                case 1211:
                    ProcessFriendSecondConfirmMsg(
                        notification.GetData<ProtoFriend.C1211_FriendRemoveConfirmNotifyMessage>());
                    break;
                case 1212:
                    ProcessFriendGreetOrFlowerMsg(notification.GetData<ProtoFriend.C1212_FriendSayHiRespMessage>());
                    break;
                case 1213:
                    ProcessFriendValueChangeMsg(notification.GetData<ProtoFriend.C1213_FriendValueChangeNotifyMessage>());
                    break;
                case 1215:
                    ProcessGiftPanel(notification.GetData<ProtoFriend.C1215_FriendGiftPanelRespMessage>());
                    break;
                case 1216:
                    ProcessGiftNotify(notification.GetData<ProtoFriend.C1216_FriendSendGiftNotifyMessage>());
                    break;
                case 1280:
                    ProcessPDSdkInvitePanel(notification.GetData<ProtoFriend.C1280_FriendPDSdkInvitePanelRespMessage>());
                    break;
                case 1281:
                    ProcessPDSdkInviteGetReward(notification
                        .GetData<ProtoFriend.C1281_FriendPDSdkInviteGetRewardRespMessage>());
                    break;
                case 1282:
                    ProcessPDSdkInputCode(notification
                        .GetData<ProtoFriend.C1282_FriendPDSdkInviteInputCodeRespMessage>());
                    break;
                case 1217:
                    ProcessFriendAttriPanel(notification.GetData<ProtoFriend.C1217_FriendAttributeRespMessage>());
                    break;
                case 1219:
                    ProcessFriendRelationRelieve(notification.GetData<ProtoFriend.C1219_FriendRelationNotifyMessage>());
                    break;
                case 1192:
                    // The invite-back reply is handed to the friend module directly, with no check
                    // here on whether any friend view is open.
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.OP_SDK_INVITE_BACK,
                        notification.GetData<ProtoFriend.C1192_FriendInviteNewFriendRespMessage>());
                    break;
                case 1193:
                    ProcessFriendSDKNewFriend(notification.GetData<ProtoFriend.C1193_FriendInviteNewFriendsRespMessage>());
                    break;
                case 1194:
                    ProcessFriendSDKRcvGift(notification.GetData<ProtoFriend.C1194_FriendMsdkRecvGiftRespMessage>());
                    break;
                case 1195:
                    ProcessFriendSDKSendGift(notification.GetData<ProtoFriend.C1195_FriendMsdkSendGiftRespMessage>());
                    break;
                case 1196:
                    ProcessFriendSDKFriend(notification.GetData<ProtoFriend.C1196_FriendPlayFriendsRespMessage>());
                    break;

                    #endregion

                    #region 邮箱

                case 1001:
                    ProcessMailItemListRespMessage(notification.GetData<ProtoMail.C1001_MailListRespMessage>());
                    break;
                case 1002:
                    ProcessMailInfoRespMessage(notification.GetData<ProtoMail.C1002_MailInfoRespMessage>());
                    break;
                case 1003:
                    ProcessMailDeleteRespMessage(notification.GetData<ProtoMail.C1003_MailDelRespMessage>());
                    break;
                case 1004:
                    ProcessMailPickRespMessage(notification.GetData<ProtoMail.C1004_MailPickRespMessage>());
                    break;
                case 1005:
                    ProcessMailHaveNewRespMessage(notification.GetData<ProtoMail.C1005_MailNewNotifyMessage>());
                    break;
                case 1006:
                    ProcessMailHaveNewRespMessage(notification.GetData<ProtoMail.C1006_MailAllReadNotifyMessage>());
                    break;
                    #endregion

                    #region 仇人

                case 1221:
                    ProcessEnemyHuntMessage(notification.GetData<C1221_EnemyHuntRespMessage>());
                    break;
                case 1220:
                    ProcessEnemyPanelMessage(notification.GetData<C1220_EnemyPanelRespMessage>());
                    break;
                case 1224:
                    ProcessEnemyRemoveMessage(notification.GetData<C1224_EnemyRemoveRespMessage>());
                    break;
                case 1222:
                    ProcessEnemySendWantedMessage(notification.GetData<C1222_EnemyIssueWantedRespMessage>());
                    break;
                case 1223:
                    ProcessEnemyWantedPanelMessage(notification.GetData<C1223_EnemyWantedPanelRespMessage>());
                    break;

                    #endregion

                    #region 师门

                case 2940:
                    ProcessMaster(notification.GetData<C2940_MasterApprenticeNotifyMessage>());
                    break;
                case 2941:
                    ProcessMasterPanel(notification.GetData<C2941_MasterApprenticePanelRespMessage>());
                    break;
                case 2942:
                    ProcessMasterAdd(notification.GetData<C2942_MasterApprenticeAddReplyNotifyMessage>());
                    break;
                case 2943:
                    ProcessMasterLeave(notification.GetData<C2943_MasterApprenticeDisbandRespMessage>());
                    break;
                case 2944:
                    ProcessMasterApply(notification.GetData<C2944_MasterApprenticeApplyRespMessage>());
                    break;
                case 2945:
                    ProcessMasterList(notification.GetData<C2945_MasterApprenticeListRespMessage>());
                    break;
                case 2946:
                    ProcessMasterFinish(notification.GetData<C2946_MasterApprenticeGrowUpRespMessage>());
                    break;
                case 2947:
                    ProcessMasterTargetState(notification.GetData<C2947_MasterApprenticeTargetReceiveRespMessage>());
                    break;
                    #endregion

                    #region 空间

                // Zone reply: a null infoItem is handled as the player's own zone, which first
                // opens the friend main view if it is closed and then the own-zone view; a
                // non-null infoItem opens the friend-zone view instead. Both views get the whole
                // reply.
                case 1205:
                    C1205_FriendZoneRespMessage c1205 = notification.GetData<C1205_FriendZoneRespMessage>();
                    if (c1205.infoItem == null)
                    {
                        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN))
                            SteinModuleManager.GetInstance()
                                .OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN);
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineZone.MODULE_ID,
                            XBModuleDefine.DefineZone.UI_ZONE_MY, c1205);
                    }
                    else
                    {
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineZone.MODULE_ID,
                            XBModuleDefine.DefineZone.UI_ZONE_FRIEND, c1205);
                    }
                    break;

                // The gift record reply always opens the zone info view with the reply as payload.
                case 1206:
                    C1206_FriendZoneGiftRecordRespMessage c1206 =
                        notification.GetData<C1206_FriendZoneGiftRecordRespMessage>();
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineZone.MODULE_ID,
                        XBModuleDefine.DefineZone.UI_ZONE_INFO, c1206);
                    break;

                case 1200:
                    // Only failureInfo is shown, for three seconds, whatever the rest of the reply
                    // holds.
                    C1200_FriendZoneSetDetailRespMessage c1200 =
                        notification.GetData<C1200_FriendZoneSetDetailRespMessage>();
                    //应响应设置魅力值的预期
                    AlertHelper.Text(c1200.failureInfo, 3.0f);
                    break;
                case 1198:
                    // The charm ranking reply opens a view in the red envelope module, not the
                    // zone module.
                    C1198_FriendZoneCharmRankRespMessage c1198 = notification.GetData<C1198_FriendZoneCharmRankRespMessage>();
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRedEnvalope.MODULE_ID,
                        XBModuleDefine.DefineRedEnvalope.UI_ZONE_EXPERT, c1198);
                    break;
                case 1197:
                    C1197_FriendZonePortraitTokenRespMessage c1197 = notification.GetData<C1197_FriendZonePortraitTokenRespMessage>();
                    // The token is delivered only if a caller has set
                    // ZoneServerRequeset.TokenOperation beforehand; otherwise the reply is
                    // dropped, though it is still marked used.
                    if (ZoneServerRequeset.TokenOperation != null)
                    {
                        ZoneServerRequeset.TokenOperation.OnToken(c1197.token);
                    }
                    break;
                    #endregion

                    #region 心魔塔

                // Climb tower replies and notices go to the handlers that address tower views by
                // index.
                case 1530:
                    ProcessHeartTowerPanel(notification.GetData<C1530_ClimbTeamPanelRespMessage>());
                    break;
                case 1533:
                    ProcessHeartTowerResultPanel(notification.GetData<C1533_ClimbTeamRewardNotifyMessage>());
                    break;
                case 1536:
                    ProcessHeartTowerStageInfoNotify(notification.GetData<C1536_ClimbTeamLayerInfoNotifyMessage>());
                    break;
                case 1537:
                    ProcessHeartTowerEntryNotify(notification.GetData<C1537_ClimbTeamEntryNotifyMessage>());
                    break;
                    #endregion

                    #region 腾讯SDK

                // SDK replies: 3500 and 3502 go to handlers, while 3501 is handled inline.
                case 3500:
                    ProcessMSDKRoleInfo(notification.GetData<C3500_MsdkRoleInfoRespMessage>());
                    break;
                case 3501:
                    // The VIP type is only stored in a static field on SDKConnecterRoot; nothing
                    // is shown and no view is refreshed.
                    SDKConnecterRoot.sPlateformUserVipType = notification.GetData<C3501_MsdkUserVipRespMessage>().vipType;
                    break;
                case 3502:
                    ProcessMSDKRrajna(notification.GetData<C3502_MsdkPopupNotifyMessage>());
                    break;
                    #endregion
                // The guild bless bag reply opens the union weekly reward view with the reply, in
                // the same way as the zone cases.
                case 3506:
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_WEEK_REWARD_UI, 
                        notification.GetData<C3506_GuildPlatformBlessBagRespMessage>());
                    break;

                    
                // Commands without a case leave used false, so the notification is not marked and
                // is left for other handlers of the same event.
                default:
                    used = false;
                    break;
            }
            if (used) notification.MarkUsed();
        }
        catch (Exception ex)
        {
            // The null check keeps the log call from throwing inside the catch; 0 is logged as the
            // command id when notification is null.
            Debug.LogErrorFormat("OnMessageReceived CommandID:{0} Error:{1}", notification != null ? notification.CommandId : 0, ex);
        }
    }
    #region 好友消息


    private void ProcessFriendPanelMsg(C1201_FriendPanelRespMessage notify)
    {
        // typeItems must hold at least two entries; entries 0 and 1 are copied to FriendManager
        // before any view is opened or refreshed. With fewer entries the index throws, no view
        // changes, and OnMessageReceived logs the error.
        FriendManager.GetInstance().mType1 = notify.typeItems[0];
        FriendManager.GetInstance().mType2 = notify.typeItems[1];
        //打开好友主面板
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN))
        {
            // The main friend view is opened with no payload; the reply itself goes only to the
            // friend list view below.
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN);
        }

        // The friend list is opened with the reply when closed, or refreshed in place with
        // FRIEND_REFRESH when already open.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND, notify);
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.FRIEND_REFRESH, notify);
        }

        //打开好友界面后，请求聊天系统离线记录
        if (ChatMessageManager.GetInstance().mNeedOffLineMsg)
        {
            // This request is sent each time a 1201 reply arrives while
            // ChatMessageManager.mNeedOffLineMsg is true; the flag is not cleared in this method.
            C1804_ChatFetchOfflineReqMessage rm = new C1804_ChatFetchOfflineReqMessage();
            // GetMessage(1804) builds the envelope for the command, and SetData attaches the
            // request body, which has no fields set here.
            var msg = GameServerHelper.GetInstance().GetMessage(1804);
            msg.SetData<C1804_ChatFetchOfflineReqMessage>(rm);
            GameServerHelper.GetInstance().SendMessage(msg);
        }
    }

    private void ProcessFriendAddPanelMsg(C1202_FriendAddPanelRespMessage notify)
    {
        // A null or empty result list shows only a fixed text. A non-empty list fills the count
        // into the format text (three matches fill in 3) and passes the reply to the search view.
        if (notify.items == null || notify.items.Count <= 0)
        {
            AlertHelper.Text(ManualLangCommon.GetString(325), 3.0f);
        }
        else
        {
            // 查找{0}个好友
            AlertHelper.Text(string.Format(ManualLangCommon.GetString(1028), notify.items.Count), 3.0f);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.FRIEND_SEARCH, notify);
        }
    }

    private void ProcessFriendAddMsg(C1203_FriendAddRespMessage notify)
    {
        AlertHelper.Text(notify.info, 3.0f);
        if (notify.roleIds != null && notify.roleIds.Count > 0)
        {
            // The module operation is the literal 1, not a named constant, and it gets only the
            // role id list, and only when that list is non-empty; info is shown in every case.
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, 1, notify.roleIds);
        }
    }

    private void ProcessFriendAddReplyMsg(C1204_FriendAddReplyNotifyMessage notify)
    {
        AlertHelper.Text(notify.info, 3.0f);
        // On agreement the friend list is requested again with a new 1201 request, but only if
        // that list is open; the answer returns through ProcessFriendPanelMsg. A refusal only
        // shows info.
        if (notify.agree)
        {
            // 刷新好友面板数据
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND))
            {
                C1201_FriendPanelReqMessage reqMsg = new C1201_FriendPanelReqMessage();
                var msg = GameServerHelper.GetInstance().GetMessage(1201);
                msg.SetData(reqMsg);
                GameServerHelper.GetInstance().SendMessage(msg);
            }
        }
    }

    private void ProcessBlackListPanelMsg(C1207_FriendBlockPanelRespMessage notify)
    {
        // The block list reply is dropped unless the system setting main view is open, in which
        // case it goes to OP_FORBID_MSG.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSystemSetting.MODULE_ID, XBModuleDefine.DefineSystemSetting.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSystemSetting.MODULE_ID, XBModuleDefine.DefineSystemSetting.OP_FORBID_MSG, notify);
        }
    }

    private void ProcessBlackListAddMsg(C1208_FriendBlockAddRespMessage notify)
    {
        // Success shows a fixed localized text and ignores info, while failure shows the server's
        // info; only on success is the role removed from the friend list view with FRIEND_DEL.
        AlertHelper.Text(notify.success ? ManualLangCommon.GetString(360013) : notify.info, 3.0f);
        if (notify.success)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.FRIEND_DEL, notify.roleId);
        }
    }

    private void ProcessBlackListRemoveMsg(C1209_FriendBlockRemoveRespMessage notify)
    {
        // The success text is shown whatever the reply holds; the setting view is updated only if
        // it is open.
        AlertHelper.Text(ManualLangCommon.GetString(360014), 3.0f);
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSystemSetting.MODULE_ID, XBModuleDefine.DefineSystemSetting.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSystemSetting.MODULE_ID, XBModuleDefine.DefineSystemSetting.OP_FORBID_MSG_REMOVE, notify);
        }
    }

    private void ProcessFriendDeleteMsg(C1210_FriendRemoveRespMessage notify)
    {
        // As with blocking, success shows fixed text and failure the server's info; on success the
        // friend list drops the role and the team list gets relation -2 for it.
        AlertHelper.Text(notify.success ? ManualLangCommon.GetString(360015) : notify.info, 3.0f);
        if (notify.success)
        {
            //删除finish
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.FRIEND_DEL, notify.roleId);
            TeamlistManager.GetInstance().UpdateTeammateRelation(notify.roleId, -2);
        }
    }


    //然后给提供想删除好友请求&确定按钮
    private int nRemoveFriendID;


    /// <summary>
    /// The role id is kept in nRemoveFriendID for SendRemoveFriendMsg, which runs when the confirm
    /// button is pressed. A second notice arriving before the player answers overwrites the id, so
    /// confirming then removes the later role. The cancel button has a null callback, so cancelling
    /// sends nothing.
    /// </summary>
    private void ProcessFriendSecondConfirmMsg(C1211_FriendRemoveConfirmNotifyMessage notify)
    {
        nRemoveFriendID = notify.roleId;
        AlertHelper.openAlert(ManualLangCommon.GetString(61200), string.Format(ManualLangCommon.GetString(360002), notify.roleName), ManualLangCommon.GetString(12004),
            SendRemoveFriendMsg, ManualLangCommon.GetString(12005), null);
    }

    /// <summary>
    /// Sends the removal again with confirm set, using the id stored by the latest confirmation
    /// notice; the data argument is ignored. The answer comes back as command 1210 and goes to
    /// ProcessFriendDeleteMsg.
    /// </summary>
    public void SendRemoveFriendMsg(object data)
    {
        C1210_FriendRemoveReqMessage rem = new C1210_FriendRemoveReqMessage();
        rem.roleId = nRemoveFriendID;
        rem.confirm = true;
        var msg = GameServerHelper.GetInstance().GetMessage(1210);
        msg.SetData(rem);
        GameServerHelper.GetInstance().SendMessage(msg);
    }



    private void ProcessFriendGreetOrFlowerMsg(C1212_FriendSayHiRespMessage notify)
    {
        // Only status 1 counts as success; any other value shows info and skips the module call.
        if (notify.status != 1)
        {
            AlertHelper.Text(notify.info, 3.0f);
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.FRIEND_SAYHI_SUCCESS, notify);
        }
    }

    private void ProcessFriendValueChangeMsg(C1213_FriendValueChangeNotifyMessage notify)
    {
        // Relation value changes are forwarded without checking whether any friend view is open.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.FRIEND_RELATION_CHANGE, notify);
    }

    private void ProcessGiftPanel(C1215_FriendGiftPanelRespMessage msg)
    {
        // The reply is stored on FriendManager and the flower view is opened with no payload.
        FriendManager.GetInstance().mMsg1215 = msg;
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SENT_FLOWER);
    }

    private void ProcessGiftNotify(C1216_FriendSendGiftNotifyMessage msg)
    {
        // Any open gift hint is closed first, so each notice opens a new hint carrying its own
        // message.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_GIFT_HINT))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_GIFT_HINT);
        }
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_GIFT_HINT, msg);
    }

    //PD 特有的邀请面板
    private void ProcessPDSdkInvitePanel(C1280_FriendPDSdkInvitePanelRespMessage pMsg)
    {
        // The invite panel opens only while the friend main view is open; otherwise the reply is
        // dropped.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_PDSDK_INVITE_UI, pMsg);
        }
    }

    //领取PD的好友邀请的奖励
    private void ProcessPDSdkInviteGetReward(C1281_FriendPDSdkInviteGetRewardRespMessage pMsg)
    {
        // type 1 is success: the reward result goes to the invite view only if it is open, with no
        // text shown. Any other type shows only info.
        if (pMsg.type != 1)
        {
            AlertHelper.Text(pMsg.info, 3.0f);
        }
        else
        {
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_PDSDK_INVITE_UI))
            {
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.OP_PDSDK_INVITE_GET_REWARD, pMsg);
            }
        }
    }

    //PD输入好友码
    private void ProcessPDSdkInputCode(C1282_FriendPDSdkInviteInputCodeRespMessage pMsg)
    {
        // Same rule as the reward reply: type 1 forwards to the open invite view, and any other
        // value shows info.
        if (pMsg.type != 1)
        {
            AlertHelper.Text(pMsg.info, 3.0f);
        }
        else
        {
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_PDSDK_INVITE_UI))
            {
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.OP_PDSDK_INVITE_INPUT_CODE, pMsg);
            }
        }
    }

    private void ProcessFriendAttriPanel(C1217_FriendAttributeRespMessage msg)
    {
        // The advanced friend attribute view is always opened with the reply.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND_ADVANCE, msg);
    }

    private void ProcessFriendRelationRelieve(C1219_FriendRelationNotifyMessage msg)
    {
        // item.items must hold at least two entries, copied to FriendManager as in the panel
        // reply. roleId arrives as a string and goes through int.Parse after the module call has
        // already run, so a non-numeric id leaves the team list unchanged and the error is logged
        // by OnMessageReceived.
        FriendManager.GetInstance().mType1 = msg.item.items[0];
        FriendManager.GetInstance().mType2 = msg.item.items[1];
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.FRIEND_ADVANCE_REFRESH, msg);
        TeamlistManager.GetInstance().UpdateTeammateRelation(int.Parse(msg.roleId), msg.item.relationType);
    }

    //SDK送礼返回
    private void ProcessFriendSDKSendGift(C1195_FriendMsdkSendGiftRespMessage pMsg)
    {
        // info is shown only when non-empty, and result 1 is the only value that refreshes the
        // send state.
        if (!string.IsNullOrEmpty(pMsg.info))
            AlertHelper.Text(pMsg.info, 3.0f);
        if (pMsg.result == 1)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.OP_SDK_FRIEND_SEND_REFRESH, pMsg.friendRoleId);
            // sPlatformType 1 and 2 choose different prompt texts but the same confirm action; any
            // other value shows no prompt. Confirm requests role info with opType 6, the friend's
            // parsed role id, context 0 and the friend's open id, and the answer returns as 3500
            // to ProcessMSDKRoleInfo.
            if (SDKConnecterRoot.sPlatformType == 1)
            {
                AlertHelper.openAlert(string.Empty, ManualLangCommon.GetString(1001002), ManualLangCommon.GetString(1001003),
                    (o) => { GetInstance().RequestMsdkRoleInfo(6, int.Parse(pMsg.friendRoleId), 0, pMsg.friendOpenId); }, ManualLangCommon.GetString(1001004), null);
            }
            else if (SDKConnecterRoot.sPlatformType == 2)
            {
                AlertHelper.openAlert(string.Empty, ManualLangCommon.GetString(1001005), ManualLangCommon.GetString(1001003),
                    (o) => { GetInstance().RequestMsdkRoleInfo(6, int.Parse(pMsg.friendRoleId), 0, pMsg.friendOpenId); }, ManualLangCommon.GetString(1001004), null);
            }
        }
    }

    //SDK收礼返回
    private void ProcessFriendSDKRcvGift(C1194_FriendMsdkRecvGiftRespMessage pMsg)
    {
        // The receive state is refreshed with the friend's role id whether or not info is present.
        if(!string.IsNullOrEmpty(pMsg.info))
            AlertHelper.Text(pMsg.info, 3.0f);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.OP_SDK_FRIEND_RCV_REFRESH, pMsg.friendRoleId);
    }

    //SDK推荐游戏好友
    private void ProcessFriendSDKFriend(C1196_FriendPlayFriendsRespMessage pMsg)
    {
        // 1196 and 1193 both open the same SDK friend view, each with its own message type, and
        // only while the friend main view is open.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SDK_FRIEND, pMsg);
        }
    }

    //SDK推荐新好友
    private void ProcessFriendSDKNewFriend(C1193_FriendInviteNewFriendsRespMessage pMsg)
    {
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SDK_FRIEND, pMsg);
        }
    }

    #endregion


    #region Mail
    private void ProcessMailItemListRespMessage(C1001_MailListRespMessage notify)
    {
        // 打开邮箱界面
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN))
        {
            // The string "mail" is the payload when the main view has to be opened; the list
            // refresh is sent afterwards whether the view was just opened or already open.
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN, "mail");
        }

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.OP_MAIL_REFRESH_LIST, notify);
    }

    private void ProcessMailInfoRespMessage(C1002_MailInfoRespMessage notify)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.OP_MAIL_REFRESH_CONTANT, notify);
    }

    private void ProcessMailDeleteRespMessage(C1003_MailDelRespMessage notify)
    {
        // mailIds is read without a null check; an empty list shows nothing, and a non-empty one
        // shows the deletion text and passes the deleted ids to OP_MAIL_REQ_LIST.
        if (notify.mailIds.Count > 0)
        {
            AlertHelper.Text(ManualLangCommon.GetString(290004), 3.0f);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.OP_MAIL_REQ_LIST, notify.mailIds);
        }
    }

    private void ProcessMailPickRespMessage(C1004_MailPickRespMessage notify)
    {
        // Same pattern for picking up attachments: an empty id list is ignored, otherwise the text
        // is shown and the ids go to OP_MAIL_REFRESH_REWARD.
        if (notify.mailIds.Count != 0)
        {
            AlertHelper.Text(ManualLangCommon.GetString(290001), 3.0f);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.OP_MAIL_REFRESH_REWARD, notify.mailIds);
        }
    }

    private void ProcessMailHaveNewRespMessage(C1005_MailNewNotifyMessage notify)
    {
        // At most one mail entry is added to the message list: while one is present, further
        // new-mail notices are dropped without the alert.
        bool Ret = MessageSystemManager.GetInstance().HaveMailMessageYet();
        if (Ret == true)
            return;
        MessageSystemDataBase MsData = new MessageSystemDataBase();
        MsData.IsMailMessage = true;
        MessageSystemManager.GetInstance().AddDataToMessageList(MsData);
        AlertHelper.Text(ManualLangCommon.GetString(405), 3.0f);
    }

    /// <summary>
    /// The all-read notice is marked used in OnMessageReceived but has no effect here.
    /// </summary>
    private void ProcessMailHaveNewRespMessage(C1006_MailAllReadNotifyMessage c1006_MailAllReadNotifyMessage)
    {
    }
    #endregion

    #region 仇人系统响应

    private void ProcessEnemyPanelMessage(C1220_EnemyPanelRespMessage pMsg)
    {
        //打开仇人界面
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN))
        {
            // The string "enemy" is the payload when the main view has to be opened; the enemy
            // panel call then follows either way.
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN, "enemy");
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_CALL_SOCIAL_ENEMY_OPEN, pMsg);
    }

    private void ProcessEnemySendWantedMessage(C1222_EnemyIssueWantedRespMessage pMsg)
    {
        // info is shown only when longer than one character, so an empty or single-character text
        // is skipped; status 1 is the only success value.
        if (pMsg.info.Length > 1)
        {
            AlertHelper.Text(pMsg.info, 3.0f);
        }
        if (pMsg.status == 1)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_CALL_SOCIAL_ENEMY_ISSUEWANTED, pMsg);
        }
    }

    private void ProcessEnemyHuntMessage(C1221_EnemyHuntRespMessage pMsg)
    {
        if (pMsg.info.Length > 1)
        {
            AlertHelper.Text(pMsg.info, 3.0f);
        }
        // On success the enemy, wanted, friend and friend main views are closed in that order,
        // each only if it is open.
        if (pMsg.status == 1)
        {
            // close 搜索栏，仇人面板，邮箱
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SOCIAL_ENEMY_UI))
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SOCIAL_ENEMY_UI);


            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SOCIAL_WANTED_UI))
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SOCIAL_WANTED_UI);


            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND))
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND);

            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN))
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN);
        }
    }

    private void ProcessEnemyWantedPanelMessage(C1223_EnemyWantedPanelRespMessage pMsg)
    {
        // The wanted panel is always opened with the reply.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SOCIAL_WANTED_UI, pMsg);
    }

    private void ProcessEnemyRemoveMessage(C1224_EnemyRemoveRespMessage pMsg)
    {
        // Same text rule as the other enemy replies; status 1 removes the entry from the wanted
        // view.
        if (pMsg.info.Length > 1)
        {
            AlertHelper.Text(pMsg.info, 3.0f);
        }

        if (pMsg.status == 1)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_CALL_SOCIAL_WANTED_REMOVE, pMsg);
        }
    }
    #endregion


    #region 师门响应

    private void ProcessMaster(C2940_MasterApprenticeNotifyMessage msg)
    {
        // The notice only goes to MasterManager.Init; nothing is opened here.
        MasterManager.GetInstance().Init(msg);
    }

    private void ProcessMasterPanel(C2941_MasterApprenticePanelRespMessage msg)
    {
        // type 0 opens the master view; any other type is sent as MASTER_REFRESH, without checking
        // whether the view is open.
        if (msg.type == 0)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MASTER, msg);
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.MASTER_REFRESH, msg);
        }
    }

    private void ProcessMasterAdd(C2942_MasterApprenticeAddReplyNotifyMessage msg)
    {
        AlertHelper.Text(msg.info, 3.0f);
        // A refusal only shows info. On agreement a panel request with argument 1 is sent through
        // MasterManager, but only if the master view is open; its answer returns through
        // ProcessMasterPanel.
        if (!msg.agree)
            return;
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MASTER))
        {
            MasterManager.GetInstance().SendPanelMessage(1);
        }

    }

    private void ProcessMasterLeave(C2943_MasterApprenticeDisbandRespMessage msg)
    {
        AlertHelper.Text(msg.info, 3.0f);
        if (msg.result != 1)
        {
            return;
        }


    }

    private void ProcessMasterApply(C2944_MasterApprenticeApplyRespMessage msg)
    {
        // result 1 is success, and only then is the applicant's role id passed on as
        // MASTER_APPLY_RESULT; info is shown in every case.
        AlertHelper.Text(msg.info, 3.0f);
        if (msg.result != 1)
        {
            return;
        }

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.MASTER_APPLY_RESULT, msg.roleId);
    }

    private void ProcessMasterList(C2945_MasterApprenticeListRespMessage msg)
    {
        // The master list is opened with the reply when closed, or refreshed in place when already
        // open.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MASTER_LIST))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MASTER_LIST, msg);

        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.MASTER_LIST_REFRESH, msg);
        }
    }

    private void ProcessMasterFinish(C2946_MasterApprenticeGrowUpRespMessage msg)
    {
        AlertHelper.Text(msg.info, 3.0f);
        if (msg.result != 1)
        {
            return;
        }


    }

    private void ProcessMasterTargetState(C2947_MasterApprenticeTargetReceiveRespMessage msg)
    {
        // info is always shown; only result 1 forwards the reply as MASTER_TARGET_UPDATE.
        AlertHelper.Text(msg.info, 3.0f);
        if (msg.result != 1)
        {
            return;
        }

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.MASTER_TARGET_UPDATE, msg);

    }

    #endregion


    #region 排行榜响应

    /// <summary>
    /// 返回排行榜界面响应
    /// </summary>
    /// <param name="msg"></param>
    private void ProcessRankPanelInfo(C0810_RankLayoutRespMessage msg)
    {
        // Opens the leaderboard with the reply when closed, or updates the open one with
        // UpdateRankPanel.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineLeaderBoard.MODULE_ID, XBModuleDefine.DefineLeaderBoard.UI_Main))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLeaderBoard.MODULE_ID, XBModuleDefine.DefineLeaderBoard.UI_Main, msg);
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLeaderBoard.MODULE_ID, XBModuleDefine.DefineLeaderBoard.UpdateRankPanel, msg);
        }

    }

    /// <summary>
    /// 响应查看详情
    /// </summary>
    /// <param name="msg"></param>
    private void ProcessRankDetail(C0811_RankDetailsRespMessage msg)
    {
        // Detail replies go to the leaderboard module without checking whether it is open.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLeaderBoard.MODULE_ID, XBModuleDefine.DefineLeaderBoard.SetRankDetailInfo, msg);
    }

    /// <summary>
    /// 查看自己排行响应
    /// </summary>
    /// <param name="msg"></param>
    private void ProcessMySelfRank(C0812_RankMyselfRespMessage msg)
    {

        // The player's own rank is forwarded in the same way, with no open check.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLeaderBoard.MODULE_ID, XBModuleDefine.DefineLeaderBoard.SetMySelfRank, msg);
    }

    /// <summary>
    /// 3v3返回
    /// </summary>
    /// <param name="msg"></param>
    private void ProcessRankDetail_Two(C0813_RankRoleDetailsRespMessage msg)
    {
        // The role detail reply uses its own operation, SetRankDetailInfoTwo, separate from the
        // 811 detail reply.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLeaderBoard.MODULE_ID, XBModuleDefine.DefineLeaderBoard.SetRankDetailInfoTwo, msg);
    }
    #endregion

    #region 心魔塔响应

    private void ProcessHeartTowerPanel(C1530_ClimbTeamPanelRespMessage msg)
    {
        // Tower views are addressed by literal indices: 0 for this panel reply and 1 for the
        // reward notice. An open panel is closed before reopening so the view is rebuilt with the
        // new reply.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineHeartTower.MODULE_ID, 0))
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineHeartTower.MODULE_ID, 0);

        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHeartTower.MODULE_ID, 0, msg);
    }
    private void ProcessHeartTowerResultPanel(C1533_ClimbTeamRewardNotifyMessage msg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHeartTower.MODULE_ID, 1, msg);
    }

    private void ProcessHeartTowerStageInfoNotify(C1536_ClimbTeamLayerInfoNotifyMessage msg)
    {
        // A layer notice closes reward view 1, then calls the role head module with operations 63
        // and 27: first with the time, then with a label of scene name, two spaces, the current
        // layer and a localized suffix. Scene "Tower" and layer 5 give "Tower  5" followed by that
        // suffix.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineHeartTower.MODULE_ID, 1))
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineHeartTower.MODULE_ID, 1);

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 63, msg.time);
        string str = SteinSceneManager.GetInstance().CurSceneName + "  " + msg.curLayer + ManualLangCommon.GetString(808);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 27, str);
    }

    private void ProcessHeartTowerEntryNotify(C1537_ClimbTeamEntryNotifyMessage notify)
    {
        // Builds an entry prompt that lasts notice.time; both buttons send request 1538, type 1
        // for the positive button and 0 for the negative one. Dialog slot 2 of the built-in module
        // is closed first, so whatever it showed is replaced by this prompt.
        AlertData alertData = new AlertData();
        alertData.content = notify.desc;
        alertData.title = ManualLangCommon.GetString(26400);
        alertData.duration = notify.time;
        alertData.OnBtnPositive = (o) => {
            var msg = GameServerHelper.GetInstance().GetMessage(1538);
            C1538_ClimbTeamEntryReplyReqMessage replyMessage = new C1538_ClimbTeamEntryReplyReqMessage();
            replyMessage.type = 1;
            msg.SetData(replyMessage);
            GameServerHelper.GetInstance().SendMessage(msg);
        };
        alertData.OnBtnNegtive = (o) =>
        {
            var msg = GameServerHelper.GetInstance().GetMessage(1538);
            C1538_ClimbTeamEntryReplyReqMessage replyMessage = new C1538_ClimbTeamEntryReplyReqMessage();
            replyMessage.type = 0;
            msg.SetData(replyMessage);
            GameServerHelper.GetInstance().SendMessage(msg);
        };
        alertData.BtnName_Positive = ManualLangCommon.GetString(12004);
        alertData.BtnName_Negative = ManualLangCommon.GetString(12005);
        SteinModuleManager.GetInstance().CloseUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 2);
        SteinModuleManager.GetInstance().OpenUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 2, alertData);
    }
    #endregion

    #region SDK
    /// <summary>
    /// Fills a 3500 request; the trailing comment lists some opType values. extMsg is sent as
    /// clientContext, and the reply's clientContext is what ProcessMSDKRoleInfo reads for opType 8.
    /// </summary>
    public void RequestMsdkRoleInfo(int type, int roleID, int extMsg = 0, string openID = "") //微博分享0 微信分享1 好友推荐4
    {
        var msg = GameServerHelper.GetInstance().GetMessage(3500);
        C3500_MsdkRoleInfoReqMessage roleMessage = new C3500_MsdkRoleInfoReqMessage();
            roleMessage.opType = type;
            roleMessage.targetRoleId = roleID;
            roleMessage.clientContext = extMsg;
            roleMessage.targetOpenId = openID;
        msg.SetData(roleMessage);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    private void ProcessMSDKRoleInfo(C3500_MsdkRoleInfoRespMessage pMsg)
    {
        // opType 8 builds a URL share whose target string is "WeiXin" when clientContext is 1 and
        // "WeiXin_Zone" otherwise. Every other opType builds a message-extension share to
        // targetOpenId, with the opType as text. CallSDKShare gets the fields by position, so
        // their order in each array matters.
        if (pMsg.opType == 8)
        {
            string[] args = new string[]{"URL", pMsg.clientContext == 1 ? "WeiXin" : "WeiXin_Zone",pMsg.shareContext,pMsg.shareTitle,pMsg.shareDesc,pMsg.shareUrl};
            SDKConnecterRoot.CallSDKShare(args);
        }
        else
        {
            string[] args = new string[]{"WX_MSG_EXT", pMsg.targetOpenId,pMsg.shareContext,pMsg.shareTitle,pMsg.shareDesc,pMsg.opType.ToString(),pMsg.shareExtData};
            SDKConnecterRoot.CallSDKShare(args);
        }
    }

    private void ProcessMSDKRrajna(C3502_MsdkPopupNotifyMessage pMsg)
    {
        // The SDK event is reported with the trace id before any dialog, for every popup type,
        // including types that match no case.
        string[] args = new string[] {"9", pMsg.trace_id};
        SDKConnecterRoot.CallSDKEvent(args);
        switch (pMsg.type)//1 OK  2 EXIT  3 Fullscreen webview 
        {
            // Types 1 and 2 share one dialog with duration 0 and a single button. Type 2's button
            // calls OnExitBattle, while type 1's callback is empty. Dialog slot 1 is closed first
            // so this popup replaces whatever it held.
            case 1:
            case 2:
                AlertData alertData = new AlertData();
                alertData.content = pMsg.msg;
                alertData.title = pMsg.title;
                alertData.duration = 0;
                if (pMsg.type == 1)
                {
                    alertData.OnBtnPositive = (o) => { };
                }
                else
                {
                    alertData.OnBtnPositive = (o) => { GameMainSceneManager.GetInstance().OnExitBattle(o); };
                }

                alertData.BtnName_Positive = ManualLangCommon.GetString(12004);
                SteinModuleManager.GetInstance().CloseUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 1);
                SteinModuleManager.GetInstance().OpenUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 1, alertData);
                break;
            case 3:
                // Type 3 passes json_str to the platform's full-screen web view, and no dialog is
                // shown; other types only send the event above.
                Msdk.WGPlatform.Instance.WGOpenFullScreenWebViewWithJson(pMsg.json_str);
                break;
        }
    }
    #endregion
}
