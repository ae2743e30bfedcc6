/*
 * Routes server notifications about marriage, weddings, the marriage quiz and child raising to UI
 * modules, BabyManager, MarriageManager and character models. Startup subscribes OnMessageReceived
 * to the game connector's MessageReceived event and Terminate removes it, so handlers run only
 * between those two calls on the instance from GetInstance. OnMessageReceived decodes each known
 * command into its message type and passes it to a private handler or straight to a module or
 * manager. Most response handlers show the server's failure text through AlertHelper and stop, and
 * on success pass the message on. Two confirmation dialogs answer the server with request commands
 * 1233 and 1073. The only shared state is the singleton and the OnBabyFightInfoChangeInvoke
 * delegate, which the child shape and level notifications raise.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Albenor.Commons.Network;
using UnityEngine;
using ProtoChild;
using ProtoMarry;
using ProtoMarryAnswer;

public sealed class GameMainMarriageManager
{
    /// <summary>
    /// Callback signature for a child's fight info change: the owner's role ID as a string, then
    /// the child's name and level. ProcessShapeNotifyNotify and PrecessChildInform raise it.
    /// </summary>
    public delegate void BabyFightInfoChangeDele(string roleID, string name, int level);

    /// <summary>
    /// Created on the first GetInstance call and reused afterwards; creation has no lock.
    /// </summary>
    private static GameMainMarriageManager mInstance;
    /// <summary>
    /// A plain public delegate field, not an event, so assigning it with = replaces every earlier
    /// subscriber. Each handler checks it for null before invoking it.
    /// </summary>
    public BabyFightInfoChangeDele OnBabyFightInfoChangeInvoke;

    /// <summary>
    /// Private, so GetInstance is the only way to get an instance.
    /// </summary>
    private GameMainMarriageManager()
    {
    }

    public static GameMainMarriageManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new GameMainMarriageManager();
        }

        return mInstance;
    }

    /// <summary>
    /// C# multicast delegates keep duplicates, so calling Startup twice without Terminate adds the
    /// handler twice and every message is handled twice.
    /// </summary>
    public void Startup()
    {
        GameServerHelper.GetInstance().Connector.MessageReceived += OnMessageReceived;
    }

    /// <summary>
    /// Removes one subscription. It must run on the same connector that Startup used, or the
    /// handler stays attached.
    /// </summary>
    public void Terminate()
    {
        GameServerHelper.GetInstance().Connector.MessageReceived -= OnMessageReceived;
    }

    /// <summary>
    /// Command IDs arrive negated from the server, so case 1230 handles -1230.
    /// Only command IDs listed in the switch are marked used; any other ID falls to default and
    /// stays unmarked. MarkUsed sits inside the try after the switch. A message whose GetData or
    /// handler throws is therefore logged but never marked used.
    /// </summary>
    public void OnMessageReceived(IConnector connector, Notification notification)
    {
        // Wraps decoding and every handler, so an exception is logged with its command ID and does
        // not propagate back to the connector's MessageReceived caller.
        try
        {
            // Starts true. Only the default branch clears it.
            bool used = true;
            switch (-notification.CommandId)
            {
                case 1230:
                    ProcessMarriageRingListMessage(notification.GetData<C1230_MarryRingListRespMessage>());
                    break;
                case 1231:
                    ProcessMarriageRingApplyMessage(notification.GetData<C1231_MarryApplyRespMessage>());
                    break;
                case 1232:
                    ProcessMarriageRingNotifyMessage(notification.GetData<C1232_MarryApplyForwardNotifyMessage>());
                    break;
                case 1234:
                    ProcessMarriagePanelMessage(notification.GetData<C1234_MarryBaseInfoRespMessage>());
                    break;
                case 1243:
                    ProcessMarriageWallItem(notification.GetData<C1243_MarriageAddRespMessage>());
                    break;
                case 1242:
                    ProcessMarriageOpenMessage(notification.GetData<C1242_MarriagePanelRespMessage>());
                    break;
                case 1335:
                    // No handler method here: the decoded payload goes straight to UI 14 of the
                    // marriage module.
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMarriage.MODULE_ID, 14, notification.GetData<C1335_MairriageHowtoPlayRespMessage>());
                    break;
                case 1244:
                    ProcessMarriageNotifyMessage(notification.GetData<C1244_MarryLikeNotifyMessage>());
                    break;
                case 1235:
                    ProcessMarriageTittleMessage(notification.GetData<C1235_MarryTitleNotifyMessage>());
                    break;
                case 1236:
                    ProcessMarriageFuckMessage(notification.GetData<C1236_MarryFuckRespMessage>());
                    break;
                case 1240:
                    ProcessMarriageRequest(notification.GetData<C1240_MarryBroadcastRespMessage>());
                    break;
                case 1320:
                    ProcessMarriagePartyListRequest(notification.GetData<C1320_MarryPartyListRespMessage>());
                    break;
                case 1321:
                    ProcessMarriagePartyRequest(notification.GetData<C1321_MarryPartyBookListRespMessage>());
                    break;
                case 1336:
                    ProcessMarriageRedPointMessage(notification.GetData<C1336_MarryFuckDataNotifyMessage>());
                    break;
                case 1322://预约消息
                    C1322_MarryPartyBookRespMessage notify1322 = notification.GetData<C1322_MarryPartyBookRespMessage>();
                    // Status 0 shows the server's info text. Any other status shows the fixed
                    // localized string 1000576.
                    if (notify1322.status == 0)
                    {

                        AlertHelper.Text(notify1322.info, 3);
                    }
                    else
                    {
                        AlertHelper.Text(ManualLangCommon.GetString(1000576), 3);
                    }
                    break;
                case 1323://进入婚礼
                    C1323_MarryPartyEnterRespMessage notify1323 = notification.GetData<C1323_MarryPartyEnterRespMessage>();
                    // Only status 0 produces output, the server's info text. Any other status does
                    // nothing here.
                    if (notify1323.status == 0)
                    {
                        AlertHelper.Text(notify1323.info, 3);
                    }
                    else
                    {
                    }
                    break;
                case 1246:
                    C1246_MarriageHelpRespMessage notify1246 = notification.GetData<C1246_MarriageHelpRespMessage>();
                    // Wraps the server's help text in a HelpData, titled with localized string
                    // 319, and opens help module UI 0 with it.
                    HelpData notifyHelpData1246 = new HelpData();
                    notifyHelpData1246.setTitle(ManualLangCommon.GetString(319));
                    notifyHelpData1246.setDes(notify1246.help);
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, notifyHelpData1246);
                    break;
                case 1325:
                    // The bless info is applied only while the role head main UI is open.
                    // Otherwise the payload is never decoded, but the message is still marked
                    // used.
                    var role1325 = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_MAIN);
                    if (role1325 != null)
                    {
                        ((role1325 as RoleHeadUI)).SetWeddingBlessInfo(notification.GetData<C1325_MarryPartyBlessInfoRespMessage>());
                    }
                    break;
                case 1326:
                    ProcessWeddingBless(notification.GetData<C1326_MarryPartyBlessRespMessage>());
                    break;
                case 1327:
                    C1327_MarryPartyDetailRespMessage notify1327 = notification.GetData<C1327_MarryPartyDetailRespMessage>();
                    // Same pattern as 1246, with localized title 1000575 and the server's detail
                    // text as the body.
                    HelpData notifyHelpData1327 = new HelpData();
                    notifyHelpData1327.setTitle(ManualLangCommon.GetString(1000575));
                    notifyHelpData1327.setDes(notify1327.detail);
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, notifyHelpData1327);
                    break;
                case 1900:
                    ProcessChildDataList(notification.GetData<C1900_ChildDataListNotifyMessage>());
                    break;
                case 1901:
                    // Logs the realtime clock at warning level before the child panel is handled.
                    Debug.LogWarning("baby process msg :" + Time.realtimeSinceStartup);
                    ProcessChildPanel(notification.GetData<C1901_ChildPanelRespMessage>());
                    break;
                case 1902:
                    ProcessChildFertilization(notification.GetData<C1902_ChildFertilizationRespMessage>());
                    break;
                case 1903:
                    ProcessChildChangeName(notification.GetData<C1903_ChildChangeNameRespMessage>());
                    break;
                case 1904:
                    // Message types and handler names cross at 1904 and 1905: the speed-up query
                    // response goes to ProcessChildSpeedUp, and the speed-up response goes to
                    // ProcessChildSpeedUpQuery.
                    ProcessChildSpeedUp(notification.GetData<C1904_ChildSpeedUpQueryRespMessage>());
                    break;
                case 1905:
                    ProcessChildSpeedUpQuery(notification.GetData<C1905_ChildSpeedUpRespMessage>());
                    break;
                case 1906:
                    ProcessChildBornNotify(notification.GetData<C1906_ChildBornNotifyMessage>());
                    break;
                case 1907:
                    ProcessChildInfantAddDimension(notification.GetData<C1907_ChildInfantAddDimensionRespMessage>());
                    break;
                case 1908:
                    ProcessChildInfantUseNanny(notification.GetData<C1908_ChildInfantUseNannyRespMessage>());
                    break;
                case 1909:
                    ProcessChildInfantComplete(notification.GetData<C1909_ChildInfantCompleteNotifyMessage>());
                    break;
                case 1910:
                    ProcessChildToddlerTrain(notification.GetData<C1910_ChildToddlerTrainRespMessage>());
                    break;
                case 1911:
                    ProcessChildToddlerTrainComplete(notification.GetData<C1911_ChildToddlerAddFatigueRespMessage>());
                    break;
                case 1912:
                    ProcessChildCareerSelect(notification.GetData<C1912_ChildCareerSelectRespMessage>());
                    break;
                case 1913:
                    ProcessChildTalentAdd(notification.GetData<C1913_ChildTalentAddRespMessage>());
                    break;
                case 1914:
                    ProcessChildLevelUp(notification.GetData<C1914_ChildLevelUpRespMessage>());
                    break;
                case 1915:
                    ProcessChildLevelNewNotify(notification.GetData<C1915_ChildLevelNewNotifyMessage>());
                    break;
                case 1916:
                    ProcessBattleNotify(notification.GetData<C1916_ChildBattleRespMessage>());
                    break;
                case 1917:
                    ProcessPanelChangedyNotify(notification.GetData<C1917_ChildPanelChangedNotifyMessage>());
                    break;
                case 1918:
                    ProcessNewSklliNotify(notification.GetData<C1918_ChildResetSkillRespMessage>());
                    break;
                case 1919:
                    ProcessToddlerTrainNotify(notification.GetData<C1919_ChildToddlerTrainCompleteNotifyMessage>());
                    break;
                case 1920:
                    ProcessShapeNotifyNotify(notification.GetData<C1920_ChildShapeNotifyMessage>());
                    break;
                case 1921:
                    ProcessChildEquipWeat(notification.GetData<C1921_ChildEquipmentWearRespMessage>());
                    break;
                case 1922:
                    ProcessChildEquipDrop(notification.GetData<C1922_ChildEquipmentDoffRespMessage>());
                    break;
                case 1923:
                    PrecessChildSkillUpgrade(notification.GetData<C1923_ChildSkillUpgradeRespMessage>());
                    break;
                case 1924:
                    PrecessChildShapeActive(notification.GetData<C1924_ChildShapeActiveRespMessage>());
                    break;
                case 1925:
                    PrecessChildShapeChange(notification.GetData<C1925_ChildShapeChangeRespMessage>());
                    break;
                case 1926:
                    PrecessChildSetProFession(notification.GetData<C1926_ChildCareerPanelRespMessage>());
                    break;
                case 1927:
                    PrecessChildTravelPanel(notification.GetData<C1927_ChildTravelPanelRespMessage>());
                    break;
                case 1928:
                    PrecessChildAttributeOwn(notification.GetData<C1928_ChildTravelAttributeOwnRespMessage>());
                    break;
                case 1929:
                    PrecessChildAreaPanel(notification.GetData<C1929_ChildTravelAreaPanelRespMessage>());
                    break;
                case 1931:
                    PrecessChildSetTravel(notification.GetData<C1931_ChildTravelRespMessage>());
                    break;
                case 1932:
                    PrecessChildTravelRewar(notification.GetData<C1932_ChildTravelRewardRespMessage>());
                    break;
                case 1933:
                    // 1933 and 1934 go directly to BabyManager, with no success check and no UI
                    // handling here.
                    BabyManager.GetInst().RefChildTravelWader(notification.GetData<C1933_ChildTravelCompleteNotifyMessage>());
                    break;
                case 1934:
                    BabyManager.GetInst().RefChildNewBattleScore(notification.GetData<C1934_ChildBattleScoreNotifyMessage>());
                    break;
                case 1935:
                    PrecessChildInform(notification.GetData<C1935_ChildLevelNotifyMessage>());
                    break;
                case 1337:
                    PrecessDivorce(notification.GetData<C1337_MarryDivorceRespMessage>());
                    break;
                case 1070:
                    ProcessMarryAnswerPanel(notification.GetData<C1070_MarryAnswerRespMessage>());
                    break;
                case 1071:
                    ProcessMarryAnswerReuslt(notification.GetData<C1071_MarryAnswerEnterRespMessage>());

                    break;
                case 1072:
                    ProcessMarryAnswerEnterNotifyMessage(notification.GetData<C1072_MarryAnswerEnterNotifyMessage>());
                    break;
                case 1074:
                    ProcessMarryAnswerEnterCancel(notification.GetData<C1074_MarryAnswerEnterCancelNotifyMessage>());
                    break;
                case 1075:
                    ProcessMarryAnswerTimeWait(notification.GetData<C1075_MarryAnswerTimeNotifyMessage>());
                    break;
                case 1076:
                    ProcessMarryAnswerRefreshQuestion(notification.GetData<C1076_MarryAnswerQuestionNotifyMessage>());
                    break;
                case 1077:
                    ProcessMarryAnswerQuestionResult(notification.GetData<C1077_MarryAnswerResultNotifyMessage>());
                    break;
                case 1078:
                    ProcessMarryAnswerGetWard(notification.GetData<C1078_MarryAnswerTotalResultNotifyMessage>());
                    break;
                default:
                    used = false;
                    break;
            }

            if (used)
            {
                notification.MarkUsed();
            }
        }
        catch (Exception ex)
        {
            // Logs the raw, still negative CommandId. If notification is null, the negation at the
            // switch has already thrown and 0 is logged instead.
            Debug.LogErrorFormat("OnMessageReceived CommandID:{0} Error:{1}", notification != null ? notification.CommandId : 0, ex);
        }
    }

    /// <summary>
    /// Only status 0 shows the info text. Other statuses are dropped without any message.
    /// </summary>
    void ProcessWeddingBless(C1326_MarryPartyBlessRespMessage notify)
    {
        if (notify.status == 0)
        {
            AlertHelper.Text(notify.info, 3);
        }
    }

    /// <summary>
    /// A null message is ignored. UI 26 is opened only if it is not already open, and then UI 20 is
    /// opened with the same message in every case.
    /// </summary>
    void ProcessMarriagePartyListRequest(C1320_MarryPartyListRespMessage comeMessgahe)
    {
        if (comeMessgahe != null)
        {
            if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMarriage.MODULE_ID, 26))
            {
           
            }
            else
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMarriage.MODULE_ID, 26, comeMessgahe);
            }

            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMarriage.MODULE_ID, 20, comeMessgahe);

        }
    }

    void ProcessMarriageNotifyMessage(C1244_MarryLikeNotifyMessage notify)
    {
        // Opens marriage UI 12 with the like notification. No status is checked.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMarriage.MODULE_ID, 12, notify);
    }

    void ProcessMarriageWallItem(C1243_MarriageAddRespMessage c1243_MarrigeAddRespMessage)
    {
        // Passes the message to function 11 of the marriage module through CallModule instead of
        // opening a UI.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMarriage.MODULE_ID, 11, c1243_MarrigeAddRespMessage);
    }

    void ProcessMarriagePartyRequest(C1321_MarryPartyBookListRespMessage comeMessgahe)
    {
        // Opens marriage UI 19 with the party booking list, with no null or status check.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMarriage.MODULE_ID, 19, comeMessgahe);
    }

    void ProcessMarriageRingListMessage(C1230_MarryRingListRespMessage notify)
    {
        // Opens UI 5 only when it is closed. A second ring list arriving while UI 5 is open is
        // dropped and does not reach that UI.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMarriage.MODULE_ID, 5))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMarriage.MODULE_ID, 5, notify);
        }
    }

    /// <summary>
    /// Failure shows failureInfo. Success closes marriage UIs 5 and 14, each only if open; the two
    /// ifs read the same flag and never both run.
    /// </summary>
    void ProcessMarriageRingApplyMessage(C1231_MarryApplyRespMessage notify)
    {
        if (!notify.success)
        {
            AlertHelper.Text(notify.failureInfo, 3);
        }

        if (notify.success)
        {
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMarriage.MODULE_ID, 5))
            {
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMarriage.MODULE_ID, 5, null);
            }

            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMarriage.MODULE_ID, 14))
            {
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMarriage.MODULE_ID, 14, null);
            }
        }
    }

    void ProcessMarriageRingNotifyMessage(C1232_MarryApplyForwardNotifyMessage notify)
    {
        // Stores the forwarded proposal in data.Data, so the button callbacks get it back as their
        // object argument and can read roleId and ringId from it.
        AlertData data = new AlertData();
        data.content = notify.info;
        data.title = ManualLangCommon.GetString(776);
        data.Data = notify;
        // The dialog stays up for 10 seconds.
        data.duration = 10.0f;
        data.OnBtnPositive = OnMarriageNotifyConfirm;
        data.OnBtnNegtive = OnMarriageNotifyNeutrual;
        data.BtnName_Positive = ManualLangCommon.GetString(12004);
        data.BtnName_Negative = ManualLangCommon.GetString(12005);
        // Closes any open dialog 2 first, so the new proposal replaces whatever alert was showing.
        SteinModuleManager.GetInstance().CloseUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 2, null);
        SteinModuleManager.GetInstance().OpenUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 2, data);
    }

    /// <summary>
    /// Accept button. It sends request 1233 with agree true, echoing the proposer's roleId and
    /// ringId from the stored C1232 message.
    /// </summary>
    void OnMarriageNotifyConfirm(object data)
    {
        C1233_MarryReplyReqMessage message = new C1233_MarryReplyReqMessage();
        message.agree = true;
        message.roleId = (data as C1232_MarryApplyForwardNotifyMessage).roleId;
        message.ringId = (data as C1232_MarryApplyForwardNotifyMessage).ringId;
        // GetMessage builds a notification for command 1233. SetData must run before SendMessage,
        // or the request goes out without the reply body.
        Notification application = GameServerHelper.GetInstance().GetMessage(1233);
       application.SetData(message);
        GameServerHelper.GetInstance().SendMessage(application);
    }

    /// <summary>
    /// Decline button. Same request 1233 as the accept path, with agree false.
    /// </summary>
    void OnMarriageNotifyNeutrual(object data)
    {
        C1233_MarryReplyReqMessage message = new C1233_MarryReplyReqMessage();
        message.agree = false;
        message.roleId = (data as C1232_MarryApplyForwardNotifyMessage).roleId;
        message.ringId = (data as C1232_MarryApplyForwardNotifyMessage).ringId;
        Notification application = GameServerHelper.GetInstance().GetMessage(1233);
        application.SetData(message);
        GameServerHelper.GetInstance().SendMessage(application);
    }

    /// <summary>
    /// Opens marriage UI 0 with the base info first, then closes UI 3 if it is open.
    /// </summary>
    void ProcessMarriagePanelMessage(C1234_MarryBaseInfoRespMessage notify)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMarriage.MODULE_ID, 0, notify);

        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMarriage.MODULE_ID, 3))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMarriage.MODULE_ID, 3, null);
        }
    }

    void ProcessMarriageOpenMessage(C1242_MarriagePanelRespMessage notify)
    {
        // Opens marriage UI 8 with the panel response. No status is checked.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMarriage.MODULE_ID, 8, notify);
    }

    /// <summary>
    /// Updates the marriage title on the right model. If roleId matches the local player, the local
    /// model is updated; otherwise the character is looked up by that ID, and characters not
    /// currently found are skipped.
    /// </summary>
    void ProcessMarriageTittleMessage(C1235_MarryTitleNotifyMessage notify)
    {
        if (RoleCharacter.GetInstance().RolePlayer.RoleId == notify.roleId.ToString())
        {
            RoleCharacter.GetInstance().PlayerModel.SetMarriageInfo(notify.title);
        }
        else
        {
            // Looks up a character by the roleId string with category 0 and casts it with as, so a
            // non-player result becomes null and is skipped.
            XBPlayerCharacter player = SteinCharacterManager.GetInstance().FindCharacter(0, notify.roleId.ToString()) as XBPlayerCharacter;
            if (player != null)
            {
                player.PlayerModel.SetMarriageInfo(notify.title);
            }
        }
    }

    /// <summary>
    /// Failure shows info and returns, so neither MarriageManager nor the module sees a failed
    /// response. On success MarriageManager is refreshed before module function 0 is called with
    /// the same message.
    /// </summary>
    void ProcessMarriageFuckMessage(C1236_MarryFuckRespMessage notify)
    {
        if (!notify.success)
        {
            AlertHelper.Text(notify.info, 3);
            return;
        }

        MarriageManager.GetInst().RefresOnSetcur(notify);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMarriage.MODULE_ID, 0, notify);
    }

    void ProcessMarriageRedPointMessage(C1336_MarryFuckDataNotifyMessage notify)
    {
        // Passes the notification to MarriageManager's red point refresh, with no check.
        MarriageManager.GetInst().RefresRedPoint(notify); 
    }

    /// <summary>
    /// failInfo is shown whether or not success is set. The success branch is empty.
    /// </summary>
    void ProcessMarriageRequest(C1240_MarryBroadcastRespMessage notify)
    {
        AlertHelper.Text(notify.failInfo, 3);

        if (notify.success)
        {
        }
    }

    void ProcessMarryAnswerPanel(C1070_MarryAnswerRespMessage msg)
    {

        // Opens activity UI 18 only when it is closed. Repeats while it is open are ignored.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineActivity.MODULE_ID, 18))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineActivity.MODULE_ID, 18, msg);
        }
    }

    void ProcessMarryAnswerReuslt(C1071_MarryAnswerEnterRespMessage msg)
    {
        // Shows the server's info text for the quiz entry response, with no status check.
        AlertHelper.Text(msg.info, 3);
    }

    /// <summary>
    /// Builds a confirmation dialog whose lifetime comes from the server's closeTime. Both buttons
    /// send request 1073 and differ only in its type field.
    /// </summary>
    void ProcessMarryAnswerEnterNotifyMessage(C1072_MarryAnswerEnterNotifyMessage msg)
    {
        AlertData data = new AlertData();
        data.content = msg.info;
        data.title = ManualLangCommon.GetString(1000737);
        data.duration = (float)msg.closeTime;
        data.Data = msg;
        // Accept sends type 1. The lambda ignores its argument, so data.Data is not read back.
        data.OnBtnPositive = (o) => {

            Notification application = GameServerHelper.GetInstance().GetMessage(1073);
            C1073_MarryAnswerEnterReplyReqMessage m_msg = new C1073_MarryAnswerEnterReplyReqMessage();
            m_msg.type = 1;
            application.SetData(m_msg);
            GameServerHelper.GetInstance().SendMessage(application);
        };
        // Decline sends type 0.
        data.OnBtnNegtive = (o) =>
        {
          
            Notification application = GameServerHelper.GetInstance().GetMessage(1073);
            C1073_MarryAnswerEnterReplyReqMessage m_msg = new C1073_MarryAnswerEnterReplyReqMessage();
            m_msg.type = 0;
            application.SetData(m_msg);
            GameServerHelper.GetInstance().SendMessage(application);
        };
        data.BtnName_Positive = ManualLangCommon.GetString(1000359);
        data.BtnName_Negative = ManualLangCommon.GetString(63948);
        // Replaces any open dialog 2, as the proposal dialog does.
        SteinModuleManager.GetInstance().CloseUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 2, null);
        SteinModuleManager.GetInstance().OpenUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 2, data);
    }

    void ProcessMarryAnswerEnterCancel(C1074_MarryAnswerEnterCancelNotifyMessage msg)
    {
        // Shows the cancellation text from the server.
        AlertHelper.Text(msg.info, 3);
    }

    /// <summary>
    /// Inside the quiz scene, the quiz UI is opened if needed and then handed the wait message.
    /// Outside that scene, the message is discarded and any quiz UI still open is closed.
    /// </summary>
    void ProcessMarryAnswerTimeWait(C1075_MarryAnswerTimeNotifyMessage msg)
    {
        if (SteinSceneManager.GetInstance().CurSceneData.sceneType == SceneType.MarryAnswer)
        {
            if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_MARRIEDANSWER_UI))
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_MARRIEDANSWER_UI, null);
            }

            // Runs after the UI open check, so the module call targets a UI that exists.
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.MARRYANSER_WAITFORSTART, msg);
        }
        else
        {
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_MARRIEDANSWER_UI))
            {
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_MARRIEDANSWER_UI, null);
            }
        }

    }

    /// <summary>
    /// Same scene check and open-or-close pattern as the wait handler, with the new question sent
    /// to the refresh function.
    /// </summary>
    void ProcessMarryAnswerRefreshQuestion(C1076_MarryAnswerQuestionNotifyMessage msg)
    {

        if (SteinSceneManager.GetInstance().CurSceneData.sceneType == SceneType.MarryAnswer)
        {
            if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_MARRIEDANSWER_UI))
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_MARRIEDANSWER_UI, null);
            }

            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.MARRYANSER_REFRESHQUESTION, msg);
        }
        else
        {
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_MARRIEDANSWER_UI))
            {
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_MARRIEDANSWER_UI, null);
            }
        }
    }

    /// <summary>
    /// Outside the quiz scene the result is dropped and, unlike the two handlers above, no UI is
    /// closed.
    /// </summary>
    void ProcessMarryAnswerQuestionResult(C1077_MarryAnswerResultNotifyMessage msg)
    {
        if (SteinSceneManager.GetInstance().CurSceneData.sceneType == SceneType.MarryAnswer)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.MARRYANSER_QUESTIONRESULT, msg);
        }
    }

    /// <summary>
    /// Opens instance UI 23 with the total result once, only inside the quiz scene. A repeat while
    /// it is open is ignored.
    /// </summary>
    void ProcessMarryAnswerGetWard(C1078_MarryAnswerTotalResultNotifyMessage msg)
    {
        if (SteinSceneManager.GetInstance().CurSceneData.sceneType == SceneType.MarryAnswer)
        {
            if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineInstance.MODULE_ID, 23))
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineInstance.MODULE_ID, 23, msg);
            }
        }
    }

    void ProcessChildDataList(C1900_ChildDataListNotifyMessage pMsg)
    {
        // Passes the child data list to BabyManager, with no success field checked.
        BabyManager.GetInst().RefChildDataList(pMsg);
    }

    /// <summary>
    /// The usual child response pattern: on failure show failInfo and return before BabyManager is
    /// touched, so BabyManager only receives successful responses.
    /// </summary>
    void ProcessChildPanel(C1901_ChildPanelRespMessage pMsg)
    {
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.failInfo, 3);
            return;
        }
        BabyManager.GetInst().RefChildPanelt(pMsg);
    }

    void ProcessChildFertilization(C1902_ChildFertilizationRespMessage pMsg)
    {
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.failInfo, 3);
            return;
        }
        BabyManager.GetInst().RefFertilization(pMsg);
    }

    /// <summary>
    /// The rename UI closes only on success. A failed rename shows failInfo and leaves that UI
    /// open.
    /// </summary>
    void ProcessChildChangeName(C1903_ChildChangeNameRespMessage pMsg)
    {
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.failInfo, 3);
            return;
        }
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_NewName, null);
        BabyManager.GetInst().RefChangeName(pMsg);
    }

    /// <summary>
    /// No success check. The money UI opens first with the query response, then BabyManager
    /// receives the same message.
    /// </summary>
    void ProcessChildSpeedUp(C1904_ChildSpeedUpQueryRespMessage pMsg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_Money, pMsg);
        
            BabyManager.GetInst().RefSpeedUpQuery(pMsg);
        
    }

    /// <summary>
    /// Failure stops before BabyManager. On success the speed-up response goes to RefSpeedUp.
    /// </summary>
    void ProcessChildSpeedUpQuery(C1905_ChildSpeedUpRespMessage pMsg)
    {
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.failInfo, 3);
            return;
        }
        BabyManager.GetInst().RefSpeedUp(pMsg);
    }

    /// <summary>
    /// Notifications such as births carry no success flag and go to BabyManager unchanged.
    /// </summary>
    void ProcessChildBornNotify(C1906_ChildBornNotifyMessage pMsg)
    {

        BabyManager.GetInst().RefBornNotify(pMsg);
    }

    /// <summary>
    /// Same failure guard before RefInfantAddDimen.
    /// </summary>
    void ProcessChildInfantAddDimension(C1907_ChildInfantAddDimensionRespMessage pMsg)
    {
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.failInfo, 3);
            return;
        }
        BabyManager.GetInst().RefInfantAddDimen(pMsg);
    }

    /// <summary>
    /// Same failure guard before RefInfantUseNanny.
    /// </summary>
    void ProcessChildInfantUseNanny(C1908_ChildInfantUseNannyRespMessage pMsg)
    {
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.failInfo, 3);
            return;
        }
        BabyManager.GetInst().RefInfantUseNanny(pMsg);
    }

    void ProcessChildInfantComplete(C1909_ChildInfantCompleteNotifyMessage pMsg)
    {

        // Infant completion is a notification and goes to BabyManager unchanged.
        BabyManager.GetInst().RefInfantCompleteNotify(pMsg);
    }

    /// <summary>
    /// Same failure guard before RefToddlerTrain.
    /// </summary>
    void ProcessChildToddlerTrain(C1910_ChildToddlerTrainRespMessage pMsg)
    {
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.failInfo, 3);
            return;
        }
        BabyManager.GetInst().RefToddlerTrain(pMsg);

    }

    /// <summary>
    /// Despite its name, this handles the add fatigue response 1911 and forwards it to
    /// RefAddToddlerTrain after the failure guard.
    /// </summary>
    void ProcessChildToddlerTrainComplete(C1911_ChildToddlerAddFatigueRespMessage pMsg)
    {
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.failInfo, 3);
            return;
        }
        BabyManager.GetInst().RefAddToddlerTrain(pMsg);
    }

    /// <summary>
    /// Same failure guard before RefCareerSelect.
    /// </summary>
    void ProcessChildCareerSelect(C1912_ChildCareerSelectRespMessage pMsg)
    {
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.failInfo, 3);
            return;
        }
        BabyManager.GetInst().RefCareerSelect(pMsg);
    }

    /// <summary>
    /// Same failure guard before RefdTalentAddt.
    /// </summary>
    void ProcessChildTalentAdd(C1913_ChildTalentAddRespMessage pMsg)
    {
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.failInfo, 3);
            return;
        }
        BabyManager.GetInst().RefdTalentAddt(pMsg);

    }

    /// <summary>
    /// Same failure guard before RefLevelUp.
    /// </summary>
    void ProcessChildLevelUp(C1914_ChildLevelUpRespMessage pMsg)
    {
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.failInfo, 3);
            return;
        }
        BabyManager.GetInst().RefLevelUp(pMsg);
    }

    void ProcessChildLevelNewNotify(C1915_ChildLevelNewNotifyMessage pMsg)
    {
        // The new level notification is forwarded without a check.
        BabyManager.GetInst().RefLevelNewNotify(pMsg);
    }

    /// <summary>
    /// The battle response uses the failure guard before ReBattlNewNotify.
    /// </summary>
    void ProcessBattleNotify(C1916_ChildBattleRespMessage pMsg)
    {
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.failInfo, 3);
            return;
        }
        BabyManager.GetInst().ReBattlNewNotify(pMsg);
    }

    void ProcessPanelChangedyNotify(C1917_ChildPanelChangedNotifyMessage pMsg)
    {
        // Panel change notifications are forwarded without a check.
        BabyManager.GetInst().RePanelChangedotify(pMsg);
    }

    /// <summary>
    /// Handles the skill reset response 1918 with the failure guard before RefNewSklliNotify.
    /// </summary>
    void ProcessNewSklliNotify(C1918_ChildResetSkillRespMessage pMsg)
    {
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.failInfo, 3);
            return;
        }
        BabyManager.GetInst().RefNewSklliNotify(pMsg);
    }

    void ProcessToddlerTrainNotify(C1919_ChildToddlerTrainCompleteNotifyMessage pMsg)
    {
        // Toddler training completion 1919 goes to RefToddlerTrainNotify unchanged.
        BabyManager.GetInst().RefToddlerTrainNotify(pMsg);

    }


    /// <summary>
    /// Updates a player's child appearance, then always passes the message to BabyManager, even
    /// when the player is not found.
    /// </summary>
    void ProcessShapeNotifyNotify(C1920_ChildShapeNotifyMessage pMsg)
    {
        ASteinCharacterBase actor = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, pMsg.roleId);
        if (actor != null)
        {
            // A null item means the player has no child to show, so entry type 7 for that role is
            // removed from the internal manager.
            if (pMsg.item != null)
            {
                if (pMsg.item.shapeItem != null)
                {
                    // Removes the old entry before AddBaby, so the role ends up with only the
                    // newly added child.
                    XBCharacterManager.GetInstance().mInternalManager.Remove(7, pMsg.roleId.ToString());
                    (actor as XBPlayerCharacter).AddBaby(pMsg.item);

                    //处理小孩第一次获取数据
                    if (RoleCharacter.GetInstance().PlayerModel.BabyInfo == null && pMsg.item != null && RoleCharacter.GetInstance().RolePlayer.RoleId == pMsg.roleId.ToString())
                    {
                        // Set only when the local player's BabyInfo is still null. Later shape
                        // notifications do not overwrite it here.
                        RoleCharacter.GetInstance().PlayerModel.BabyInfo = pMsg.item;
                    }
                }
                else
                {
                    // An item without shapeItem only changes the fight info. Subscribers get the
                    // role ID, child name and level, and no entry is removed or added.
                    if (OnBabyFightInfoChangeInvoke != null)
                    {
                        OnBabyFightInfoChangeInvoke(pMsg.roleId, pMsg.item.name, pMsg.item.level);
                    }
                }
            }
            else
            {
                XBCharacterManager.GetInstance().mInternalManager.Remove(7, pMsg.roleId.ToString());
            }
        }

        // Runs whether or not the actor was found, so BabyManager sees every shape notification.
        BabyManager.GetInst().RefShapeNotifyNotify(pMsg);
    }

    void ProcessChildEquipWeat(C1921_ChildEquipmentWearRespMessage pMsg)
    {
        // Equipment wear and doff responses go to BabyManager with no success check here.
        BabyManager.GetInst().RefChildEquipWear(pMsg);
    }

    void ProcessChildEquipDrop(C1922_ChildEquipmentDoffRespMessage pMsg)
    {
        BabyManager.GetInst().RefChildEquipDrop(pMsg);
    }

    /// <summary>
    /// Same failure guard before RefChildSkillUpgrade.
    /// </summary>
    void PrecessChildSkillUpgrade(C1923_ChildSkillUpgradeRespMessage pMsg)
    {
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.failInfo, 3);
            return;
        }
        BabyManager.GetInst().RefChildSkillUpgrade(pMsg);
    }

    /// <summary>
    /// Same failure guard before RefChildShapeActive.
    /// </summary>
    void PrecessChildShapeActive(C1924_ChildShapeActiveRespMessage pMsg)
    {
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.failInfo, 3);
            return;
        }
        BabyManager.GetInst().RefChildShapeActive(pMsg);
    }

    /// <summary>
    /// Same failure guard before RefChildShapeChange.
    /// </summary>
    void PrecessChildShapeChange(C1925_ChildShapeChangeRespMessage pMsg)
    {
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.failInfo, 3);
            return;
        }
        BabyManager.GetInst().RefChildShapeChange(pMsg);
    }

    void PrecessChildSetProFession(C1926_ChildCareerPanelRespMessage pMsg)
    {
        // The career panel response goes to BabyManager with no check.
        BabyManager.GetInst().RefChildSetProFession(pMsg);
    }

    void PrecessChildTravelPanel(C1927_ChildTravelPanelRespMessage pMsg)
    {
        // BabyManager is updated before the world map UI opens with the same message. No success
        // check.
        BabyManager.GetInst().RefChildTravelPanel(pMsg);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_WorldMap, pMsg);

    }
     void PrecessChildAttributeOwn(C1928_ChildTravelAttributeOwnRespMessage pMsg)
    {
        // BabyManager is updated first, then the rewards UI opens with the attribute message.
        BabyManager.GetInst().RefChildTravelAttributeOwn(pMsg);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_Spiritualrewa, pMsg);
    }
    void PrecessChildAreaPanel(C1929_ChildTravelAreaPanelRespMessage pMsg)
    {
        // BabyManager is updated first, then the overview UI opens with the area panel message.
        BabyManager.GetInst().RefChildTravelAreaPanel(pMsg);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_Pandect, pMsg);

    }

    /// <summary>
    /// On success the travel response goes to RefChildTravelAttributeDesc. On failure nothing is
    /// forwarded.
    /// </summary>
    void PrecessChildSetTravel(C1931_ChildTravelRespMessage pMsg)
    {
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.failInfo, 3);
            return;
        }
        BabyManager.GetInst().RefChildTravelAttributeDesc(pMsg);
    }

    /// <summary>
    /// Same failure guard before RefChildTravelReward.
    /// </summary>
    void PrecessChildTravelRewar(C1932_ChildTravelRewardRespMessage pMsg)
    {
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.failInfo, 3);
            return;
        }
        BabyManager.GetInst().RefChildTravelReward(pMsg);

    }

    /// <summary>
    /// Raises the fight info callback only when the role has a valid player actor and there is a
    /// subscriber. roleId is passed as a string, and the message's childName and level are passed
    /// as they stand.
    /// </summary>
    void PrecessChildInform(C1935_ChildLevelNotifyMessage pMsg)
    {
        ASteinCharacterBase actor = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, pMsg.roleId.ToString());

        if (actor != null && OnBabyFightInfoChangeInvoke != null)
        {
            OnBabyFightInfoChangeInvoke(pMsg.roleId.ToString(), pMsg.childName, pMsg.level);
        }
    }

    /// <summary>
    /// Closes marriage UIs 1, 0 and 15 and the baby main UI (if open), then clears red points 20
    /// and 62. No field of the divorce response is checked, so every 1337 message triggers all of
    /// this.
    /// </summary>
    void PrecessDivorce(C1337_MarryDivorceRespMessage pMsg)
    {
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMarriage.MODULE_ID, 1, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMarriage.MODULE_ID, 0, null);
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_MAIN, null);
        }
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMarriage.MODULE_ID, 15, null);
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(20, false, null);
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(62, false, null);
    }


}
