/*
 * Builds one entry of a player operation menu and runs the action it stands for when clicked.
 * SetContentImpl receives the operation code as a numeric string, stores it and shows the matching
 * label text. OnFunctionClick maps that code to a handler and then closes the menu. Most handlers
 * follow the same pattern: build a typed request aimed at the player whose id is held in the
 * PlayerOperationInfo singleton, wrap it in the envelope from GetMessage under the id that matches
 * the class prefix, and send it. Some handlers first show a confirmation dialog, open other UI, or
 * check permissions before sending.
 */
using UnityEngine;
using ProtoTransfer;
using Albenor;
using ProtoFriend;
using ProtoMarry;
using ProtoLook;
using ProtoEnemy;
using ProtoGuild;
using ProtoMaster;
using ProtoMount;
using ProtoTeam;
using ProtoReport;

public class PlayerOperationItem : ASUIItemBase {
    private GameObject m_Btn;
    private UILabel m_Label;
    /// <summary>
    /// Operation code stored by SetContentImpl and read by OnFunctionClick; it stays 0 until
    /// content is set.
    /// </summary>
    private int m_operationType;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.data.type)
        {
            case SteinUIWidgetType.NguiWidget:
                m_Btn = widget.widgetGo;
                // Plain assignment replaces any earlier click handler, so assembling the widget
                // again does not stack duplicate handlers.
                UIEventListener.Get(m_Btn).onClick = OnFunctionClick;
                break;
            case SteinUIWidgetType.Label:
                m_Label = (widget as SUILableWidget).lable;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null) return;

        // The content must be a numeric string such as "3", which parses to 3 and selects the
        // add-to-block branch. Anything that is not a string becomes null here, and int.Parse then
        // throws, as it also does for non-numeric text.
        string type = content as string;
        m_operationType = int.Parse(type);
        m_Label.text = PlayerOperationInfo.GetInstance().GetOpertationTypeTxt(m_operationType);
    }

    /// <summary>
    /// Each case hands off to one handler. Codes 20 and 21 share OnClickMaster and differ only in
    /// the type they pass (1 or 0).
    /// </summary>
    public void OnFunctionClick(GameObject go)
    {
        switch (m_operationType)
        {
            case 3:
                OnClickAddBlack();
                break;
            case 2:
                OnClickAddFriend();
                break;
            case 6:
                OnFlowerClick();
                break;
            case 10:
                OnClickGiveExp();
                break;
            case 13:
                OnClickRemoveBlack();
                break;
            case 7:
                OnClickRemoveEnemy();
                break;
            case 9:
                OnClickRemoveFriend();
                break;
            case 4:
                OnClickTalk();
                break;
            case 1:
                OnTeamClick();
                break;
            case 16:
                OnClickTeamKick();
                break;
            case 15:
                OnClickTeamLeader();
                break;
            case 8:
                OnClickTwitter();
                break;
            case 5:
                OnUnionClick();
                break;
            case 11:
                OnUnionGradeClick();
                break;
            case 14:
                OnClickUnionKick();
                break;
            case 18:
                OnClickUnionTransfer();
                break;
            case 0:
                OnClickView();
                break;
            case 17:
                OnClickSayHi();
                break;
            case 19:
                OnClickWifeSummon();
                break;
            case 20:
                OnClickMaster(1);
                break;
            case 21:
                OnClickMaster(0);
                break;
            case 22:
                OnClickFriendRelieve();
                break;
            case 23:
                OnClickRideMe();
                break;
            case 24:
                OnClickRecal();
                break;
            default:
                // An unknown code only logs an error; the menu below is still closed.
                Debug.LogError("Not implement player operation function " + m_operationType);
                break;
        }

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 23, true);    //点击玩家操作菜单选项后关闭面板
    }

    /// <summary>
    /// Unlike the other handlers, this one sends the local player's own role id as the initiator,
    /// not the selected player's id.
    /// </summary>
    public void OnClickRecal()
    {
        var message = new C2623_TeamForceChangeLeaderReqMessage();
        var msg = GameServerHelper.GetInstance().GetMessage(2623);
        message.initiatorRoleId = RoleCharacter.GetInstance().RolePlayer.RoleId;
        msg.SetData(message);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public void OnClickRideMe()
    {
        var message = new C0758_MountBusReqMessage();
        var msg = GameServerHelper.GetInstance().GetMessage(758);
        message.invite = true;
        message.roleId = PlayerOperationInfo.GetInstance().m_pID;
        msg.SetData(message);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public void OnClickRemoveBlack()
    {
        var message = new C1209_FriendBlockRemoveReqMessage();
        var msg = GameServerHelper.GetInstance().GetMessage(1209);
        // The block-remove request takes ids as a string; here the string holds just the single
        // selected id.
        message.roleIds = PlayerOperationInfo.GetInstance().m_pID.ToString();
        msg.SetData(message);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public void OnTeamClick()
    {
        var message = new C2611_TeamInviteReqMessage();
        message.tarRoleId = PlayerOperationInfo.GetInstance().m_pID;
        var msg = GameServerHelper.GetInstance().GetMessage(2611);
        msg.SetData(message);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public void OnClickTeamLeader()
    {
        var message = new C2607_TeamChangeLeaderReqMessage();
        message.memberId = PlayerOperationInfo.GetInstance().m_pID;
        var msg = GameServerHelper.GetInstance().GetMessage(2607);
        msg.SetData(message);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public void OnClickTeamKick()
    {
        var message = new C2606_TeamKickMemberReqMessage();
        message.memberId = PlayerOperationInfo.GetInstance().m_pID;
        var msg = GameServerHelper.GetInstance().GetMessage(2606);
        msg.SetData(message);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public void OnClickAddFriend()
    {
        var message = new C1203_FriendAddReqMessage();
        var msg = GameServerHelper.GetInstance().GetMessage(1203);
        // Concatenating with an empty string gives the same single-id string form as ToString.
        message.roleIds = "" + PlayerOperationInfo.GetInstance().m_pID;
        msg.SetData(message);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public void OnClickRemoveFriend()
    {
        var message = new C1210_FriendRemoveReqMessage();
        var msg = GameServerHelper.GetInstance().GetMessage(1210);
        message.roleId = PlayerOperationInfo.GetInstance().m_pID;
        message.confirm = false;
        msg.SetData(message);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    /// <summary>
    /// Nothing is sent when this is clicked. The request is built inside the dialog callback, and
    /// m_pID is read when the callback runs rather than when the dialog opens.
    /// </summary>
    public void OnClickAddBlack()
    {
        AlertHelper.openAlert(
            ManualLangCommon.GetString(35300),
            string.Format(ManualLangCommon.GetString(9048), PlayerOperationInfo.GetInstance().m_pName),
            ManualLangCommon.GetString(12004),
            (Dele) => {
                // The SDK type is checked when the callback runs. On the Vellavan operator a
                // report request carrying the same role id is sent in place of the block request.
                if (SDKConnecterRoot.SDKType == GameOperatorType.Vellavan)
                {
                    //拉黑变举报
                    var message = new C1290_ReportReqMessage();
                    var msg = GameServerHelper.GetInstance().GetMessage(1290);
                    message.roleId = PlayerOperationInfo.GetInstance().m_pID;
                    msg.SetData(message);
                    GameServerHelper.GetInstance().SendMessage(msg);
                }
                else
                {
                    var message = new C1208_FriendBlockAddReqMessage();
                    var msg = GameServerHelper.GetInstance().GetMessage(1208);
                    message.roleId = PlayerOperationInfo.GetInstance().m_pID;
                    message.confirm = false;
                    msg.SetData(message);
                    GameServerHelper.GetInstance().SendMessage(msg);
                }
            }, 
            ManualLangCommon.GetString(12005));

    }

    public void OnClickView()
    {
        var message = new C1510_LookRoleReqMessage();
        message.targetId = PlayerOperationInfo.GetInstance().m_pID;
        var msg = GameServerHelper.GetInstance().GetMessage(1510);
        msg.SetData(message);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    /// <summary>
    /// Closes the team, friend, union, arena and chat panels listed below before opening the friend
    /// talk view, so the chat opens without those panels still on screen.
    /// </summary>
    public void OnClickTalk()
    {
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineTeam.MODULE_ID, 0, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MASTER, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_MAIN, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_UNION_MEMBER, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAsynchronousArena.MODULE_ID, 0, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAsynchronousArena.MODULE_ID, 1, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 0, null);

        // Builds a friend entry from PlayerOperationInfo for the talk view. The entry does not
        // have to come from the friend list, and it is always marked online.
        FriendPanelItem item = new FriendPanelItem();
        item.baseItem = new FriendBaseItem();
        item.baseItem.id = PlayerOperationInfo.GetInstance().m_pID;
        item.baseItem.name = PlayerOperationInfo.GetInstance().m_pName;
        item.baseItem.level = PlayerOperationInfo.GetInstance().m_nLevel;
        // A negative career counts as unknown, so the career is derived from the head icon
        // instead.
        if (PlayerOperationInfo.GetInstance().m_nCareer < 0)
            item.baseItem.career = CommonTools.GetCareerFromHead(PlayerOperationInfo.GetInstance().m_pIcon);
        else
            item.baseItem.career = PlayerOperationInfo.GetInstance().m_nCareer;
        item.online = true;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.FRIEND_TALK, item);
    }

    public void OnUnionClick()
    {
        var message = new C1719_GuildInviteReqMessage();
        var msg = GameServerHelper.GetInstance().GetMessage(1719);
        message.roleId = PlayerOperationInfo.GetInstance().m_pID;
        msg.SetData(message);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public void OnClickGiveExp()
    {
        var message = new C1741_TransferAskReqMessage();
        message.targetRoleId = PlayerOperationInfo.GetInstance().m_pID;
        var msg = GameServerHelper.GetInstance().GetMessage(1741);
        msg.SetData(message);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public void OnClickUnionKick()
    {
        // Checks whether the local player's own union position may kick members. If it may not, a
        // text alert is shown and no dialog opens.
        if (!UnionInfoManager.GetInstance().IsKickedOut(UnionInfoManager.GetInstance().mPositonID))
        {
            AlertHelper.Text(string.Format(ManualLangCommon.GetString(60990), ManualLangCommon.GetString(60501)), 3);
            return;
        }

        AlertHelper.openAlert(
            ManualLangCommon.GetString(60110),
            string.Format(ManualLangCommon.GetString(60991), PlayerOperationInfo.GetInstance().m_pName),
            ManualLangCommon.GetString(12004),
            OnClickConfirmUnionKick, 
            ManualLangCommon.GetString(12005));
    }

    /// <summary>
    /// Dialog callback; it ignores its data argument and sends union operation type 0.
    /// </summary>
    private void OnClickConfirmUnionKick(object data)
    {
        SendUnionOperation(0);
    }

    public void OnClickUnionTransfer()
    {
        AlertHelper.openAlert(
            ManualLangCommon.GetString(60110),
            string.Format(ManualLangCommon.GetString(60992), PlayerOperationInfo.GetInstance().m_pName),
            ManualLangCommon.GetString(12004),
            OnClickConfirmUnionTransfer, 
            ManualLangCommon.GetString(12005));
    }

    /// <summary>
    /// Dialog callback for transfer; it sends union operation type 3 through the same request as
    /// the kick.
    /// </summary>
    private void OnClickConfirmUnionTransfer(object data)
    {
        SendUnionOperation(3);
    }

    public void OnUnionGradeClick()
    {
        var message = new C1722_GuildAppointPanelReqMessage();
        var msg = GameServerHelper.GetInstance().GetMessage(1722);

        // This request takes the target id as a string, unlike the numeric id used by
        // SendUnionOperation.
        message.tarRoleId = "" + PlayerOperationInfo.GetInstance().m_pID;

        msg.SetData(message);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    /// <summary>
    /// Shared sender for the kick (type 0) and transfer (type 3) confirmations. Both target the
    /// current m_pID.
    /// </summary>
    private void SendUnionOperation(int type)
    {
        var message = new C1705_GuildSpecialOperationReqMessage();
        var msg = GameServerHelper.GetInstance().GetMessage(1705);
        message.type = type;
        message.tarRoleId = PlayerOperationInfo.GetInstance().m_pID;

        msg.SetData(message);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public void OnFlowerClick()
    {
        // If the gift panel reply has already been cached in FriendManager, the flower UI opens
        // directly and no request is sent.
        if(FriendManager.GetInstance().mMsg1215 != null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SENT_FLOWER, null);

            return;
        }

        var message = new C1215_FriendGiftPanelReqMessage();
        var msg = GameServerHelper.GetInstance().GetMessage(1215);
        msg.SetData(message);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public void OnClickTwitter()
    {
        // Sends the selected player's id as a string through ZoneServerRequeset rather than the
        // game server message path.
        ZoneServerRequeset.SendZoneRequest(PlayerOperationInfo.GetInstance().m_pID.ToString());
    }

    public void OnClickRemoveEnemy()
    {
        var message = new C1224_EnemyRemoveReqMessage();
        var msg = GameServerHelper.GetInstance().GetMessage(1224);
        message.enemyId = PlayerOperationInfo.GetInstance().m_pID;
        msg.SetData(message);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public void OnClickSayHi()
    {
        var message = new C1212_FriendSayHiReqMessage();
        message.roleId = PlayerOperationInfo.GetInstance().m_pID;
        var msg = GameServerHelper.GetInstance().GetMessage(1212);
        msg.SetData(message);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public void OnClickWifeSummon()
    {
        // No target or other field is set, so the request goes out with default values.
        var message = new C1324_MarrySummonReqMessage();
        var msg = GameServerHelper.GetInstance().GetMessage(1324);
        msg.SetData(message);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public void OnClickMaster(int type)
    {
        var message = new C2944_MasterApprenticeApplyReqMessage();
        var msg = GameServerHelper.GetInstance().GetMessage(2944);
        message.type = type;
        message.roleId = PlayerOperationInfo.GetInstance().m_pID;
        msg.SetData(message);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public void OnClickFriendRelieve()
    {
        var message = new C1218_FriendRelationChangeReqMessage();
        message.roleId = PlayerOperationInfo.GetInstance().m_pID.ToString();
        // add = false is what separates this relation change from an add.
        message.add = false;
        var msg = GameServerHelper.GetInstance().GetMessage(1218);
        msg.SetData(message);
        GameServerHelper.GetInstance().SendMessage(msg);
    }
}
