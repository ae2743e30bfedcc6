/*
 * Routes team-related server notifications to handlers that update shared team state and drive UI
 * modules. One lazily created instance subscribes to the game server connector's MessageReceived
 * event in Startup and unsubscribes in Terminate, so no team message is handled until Startup has
 * run. OnMessageReceived negates the command id, picks one handler per known id, and marks the
 * notification used only when an id matched. Most handlers check a result flag and show the
 * server's failInfo text on failure. On success they update TeamlistManager first and then send
 * numbered commands to the team, instance or quest modules, so those modules see the new data.
 */
using ProtoBuf;
using ProtoTeam;
using Albenor.Commons.Network;
using System;
using UnityEngine;

public sealed class GameMainTeamManager
{
    /// <summary>
    /// Set on the first GetInstance call; the private constructor means GetInstance is the only way
    /// to get an instance.
    /// </summary>
    private static GameMainTeamManager mInstance;

    private GameMainTeamManager()
    {
    }

    public static GameMainTeamManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new GameMainTeamManager();
        }
        return mInstance;
    }

    public void Startup()
    {
        // Calling Startup twice adds the handler twice, so every team notification would then be
        // processed twice.
        GameServerHelper.GetInstance().Connector.MessageReceived += new MessageHandler(this.OnMessageReceived);
    }

    public void Terminate()
    {
        // A new delegate with the same target and method compares equal, so this removes one
        // handler added by Startup.
        GameServerHelper.GetInstance().Connector.MessageReceived -= new MessageHandler(this.OnMessageReceived);
    }

    public void OnMessageReceived(IConnector connector, Notification notification)
    {
        try
        {
            bool flag = true;
            // The id is negated before matching, so a notification whose CommandId is -2601
            // reaches the team list case.
            int commandId = -notification.CommandId;
            switch (commandId)
            {
                case 2601:
                    this.ProcessTeamListMessage(notification.GetData<C2601_TeamListRespMessage>());
                    break;

                case 2602:
                    this.ProcessTeamCreateMessage(notification.GetData<C2602_TeamCreateRespMessage>());
                    break;

                case 2604:
                    this.ProcessTeamJoinMessage(notification.GetData<C2604_TeamApplyRespMessage>());
                    break;

                case 2603:
                    this.ProcessTeamLeaveMessage(notification.GetData<C2603_TeamLeaveNotifyMessage>());
                    break;

                case 2609:
                    this.ProcessMyTeamMessage(notification.GetData<C2609_TeamDataNotifyMessage>());
                    break;

                case 2608:
                    this.ProcessOtherJoinMessage(notification.GetData<C2608_TeamApplyNotifyMessage>());
                    break;

                case 2607:
                    this.ProcessChangeLeaderMessage(notification.GetData<C2607_TeamChangeLeaderNotifyMessage>());
                    break;

                case 2610:
                    this.ProcessTeamMemberMessage(notification.GetData<C2610_TeamMemberDataNotifyMessage>());
                    break;

                case 2613:
                    this.ProcessTeamInvitePanelMessage(notification.GetData<C2613_TeamInviteFriendPanelRespMessage>());
                    break;

                case 2612:
                    this.ProcessTeamRecruitMessage(notification.GetData<C2612_TeamRecruitRespMessage>());
                    break;

                case 2614:
                    this.ProcessTeamMemberStateChangeMessage(notification.GetData<C2614_TeamMemberStateNotifyMessage>());
                    break;

                case 2615:
                    this.ProcessTeamFollowReq(notification.GetData<C2615_TeamFollowRespMessage>());
                    break;

                case 2616:
                    this.ProcessTeamFollowStatus(notification.GetData<C2616_TeamFollowStatusNotifyMessage>());
                    break;

                case 2618:
                    this.ProcessTeamFollowTogether(notification.GetData<C2618_TeamTogetherSelectNotifyMessage>());
                    break;

                case 2619:
                    this.ProcessTeamFollowWhere(notification.GetData<C2619_TeamFollowWhereLeaderRespMessage>());
                    break;

                case 2620:
                    this.ProcessTeamAttributePanel(notification.GetData<C2620_TeamAttributesPanelRespMessage>());
                    break;

                case 2621:
                    this.ProcessTeamChangeTarget(notification.GetData<C2621_TeamChangeTargetRespMessage>());
                    break;

                case 2622:
                    this.ProcessTeamJonConfirm(notification.GetData<C2622_TeamApplyConfirmRespMessage>());
                    break;

                default:
                    // Unknown ids set the flag false, so those notifications are left unmarked.
                    flag = false;
                    break;
            }
            if (flag)
            {
                notification.MarkUsed();
            }
        }
        catch (Exception exception)
        {
            // Exceptions from GetData or any handler are logged here, not rethrown. A null
            // notification logs id 0.
            object[] args = new object[] { (notification != null) ? notification.CommandId : 0, exception };
            UnityEngine.Debug.LogErrorFormat("OnMessageReceived CommandID:{0} Error:{1}", args);
        }
    }

    private void ProcessTeamAttributePanel(C2620_TeamAttributesPanelRespMessage message)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineTeam.MODULE_ID, 9, message);
    }

    private void ProcessTeamChangeTarget(C2621_TeamChangeTargetRespMessage message)
    {
        // A flag of 0 shows the failure text for 3 seconds. Any other value stores the new index
        // on the current team before module command 10 receives the same id.
        if (message.flag == 0)
        {
            AlertHelper.Text(message.failInfo, 3f);
        }
        else
        {
            TeamlistManager.GetInstance().mTeam.indexID = message.indexId;
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineTeam.MODULE_ID, 10, message.indexId);
        }
    }

    private void ProcessTeamCreateMessage(C2602_TeamCreateRespMessage notify)
    {
        if (notify.flag == 0)
        {
            AlertHelper.Text(notify.failInfo, 3f);
        }
        else
        {
            // The team is stored first, then panel 1 is closed, then team command 0 runs against
            // the stored team.
            TeamlistManager.GetInstance().CreateTeam(notify);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineTeam.MODULE_ID, 1, null);
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineTeam.MODULE_ID, 0, null));
        }
    }

    private void ProcessTeamFollowReq(C2615_TeamFollowRespMessage notify)
    {
        // The info text is shown for every response, whether or not the follow state changes.
        AlertHelper.Text(notify.info, 3f);
        // Only status 1 changes the follow state. A follow value of 1 turns auto-follow on, and
        // any other value turns it off.
        if (notify.status == 1)
        {
            if (notify.follow == 1)
            {
                AutoFollowManager.GetInst().SetAutoFollowState(true);
            }
            else
            {
                AutoFollowManager.GetInst().SetAutoFollowState(false);
            }
            // Builds a status message for the local player, so command 7 handles the player's own
            // change the same way as a server status notification. int.Parse throws if RoleId is
            // not numeric, and the outer catch logs it.
            C2616_TeamFollowStatusNotifyMessage data = new C2616_TeamFollowStatusNotifyMessage {
                roleId = int.Parse(RoleCharacter.GetInstance().PlayerModel.RoleId),
                follow = notify.follow
            };
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineTeam.MODULE_ID, 7, data));
        }
    }

    private void ProcessTeamFollowStatus(C2616_TeamFollowStatusNotifyMessage notify)
    {
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineTeam.MODULE_ID, 7, notify));
    }

    private void ProcessTeamFollowTogether(C2618_TeamTogetherSelectNotifyMessage notify)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTeam.MODULE_ID, 5, notify);
    }

    private void ProcessTeamFollowWhere(C2619_TeamFollowWhereLeaderRespMessage notify)
    {
        // An empty or null mapId stops auto-follow. A map that differs from the current scene
        // starts navigation toward the leader. The same map does nothing here.
        if (!string.IsNullOrEmpty(notify.mapId))
        {
            if (!SteinSceneManager.GetInstance().CurSceneId.Equals(notify.mapId))
            {
                NavSession session = new NavSession(Vector3.zero, NavSession.NavFlag.AutoFollow, notify.mapId, notify.leaderId.ToString(), 0, 1, null);
                RoleCharacter.GetInstance().AutoGotoPos(session, 0f);
            }
        }
        else
        {
            AutoFollowManager.GetInst().StopAutoFollowState();
        }
    }

    private void ProcessTeamInvitePanelMessage(C2613_TeamInviteFriendPanelRespMessage notify)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTeam.MODULE_ID, 4, notify);
    }

    private void ProcessTeamJoinMessage(C2604_TeamApplyRespMessage notify)
    {
        if (notify.flag == 0)
        {
            AlertHelper.Text(notify.failInfo, 3f);
        }
        else if (notify.flag == 1)
        {
            // On success, a type of 0 does nothing. Any other type shows string 712, records the
            // join and refreshes with team command 0. Flags other than 0 and 1 are ignored.
            if (notify.type != 0)
            {
                AlertHelper.Text(ManualLangCommon.GetString(712, false), 3f);
                TeamlistManager.GetInstance().JoinTeam(notify);
                SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineTeam.MODULE_ID, 0, null));
            }
        }
    }

    private void ProcessTeamJonConfirm(C2622_TeamApplyConfirmRespMessage msg)
    {
        if (msg.flag == 1)
        {
            // Only flag 1 triggers team command 0x15 (21). Every other flag value shows failInfo.
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineTeam.MODULE_ID, 0x15, null);
        }
        else
        {
            AlertHelper.Text(msg.failInfo, 3f);
        }
    }

    private void ProcessTeamLeaveMessage(C2603_TeamLeaveNotifyMessage notify)
    {
        // Leave, member state, other join and change leader share one pattern: update
        // TeamlistManager, then send team command 2 and instance command 0x23.
        TeamlistManager.GetInstance().LeaveTeam(notify.roleId);
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineTeam.MODULE_ID, 2, null));
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineInstance.MODULE_ID, 0x23, null));
    }

    private void ProcessTeamListMessage(C2601_TeamListRespMessage notify)
    {
        // Only stores the list; no module is notified from here.
        TeamlistManager.GetInstance().setTeamListInfo(notify);
    }

    private void ProcessTeamMemberMessage(C2610_TeamMemberDataNotifyMessage notify)
    {
        // Member data is applied before command 4 receives the same message.
        TeamlistManager.GetInstance().ChangeMemberData(notify);
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineTeam.MODULE_ID, 4, notify));
    }

    private void ProcessTeamMemberStateChangeMessage(C2614_TeamMemberStateNotifyMessage notify)
    {
        TeamlistManager.GetInstance().ChangeMemberState(notify);
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineTeam.MODULE_ID, 2, null));
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineInstance.MODULE_ID, 0x23, null));
    }

    private void ProcessTeamRecruitMessage(C2612_TeamRecruitRespMessage notify)
    {
        if (notify.flag == 1)
        {
            // Flag 1 shows localized string 0x2d7 (727). Any other flag shows the server's
            // failInfo.
            AlertHelper.Text(ManualLangCommon.GetString(0x2d7, false), 3f);
        }
        else
        {
            AlertHelper.Text(notify.failInfo, 3f);
        }
    }

    private void ProcessMyTeamMessage(C2609_TeamDataNotifyMessage notify)
    {
        // NotifyTeam runs before team command 0, so the module sees the updated team.
        TeamlistManager.GetInstance().NotifyTeam(notify.teamItem);
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineTeam.MODULE_ID, 0, null));
        // The quest refresh runs only when the team has at least one member. Accessing teamMember
        // throws if teamItem is null, and the outer catch logs it.
        if (notify.teamItem.teamMember.Count > 0)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.TEAM_REFRESH, null);
        }
    }

    private void ProcessOtherJoinMessage(C2608_TeamApplyNotifyMessage notify)
    {
        TeamlistManager.GetInstance().OtherJoin(notify);
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineTeam.MODULE_ID, 2, null));
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineInstance.MODULE_ID, 0x23, null));
    }

    private void ProcessChangeLeaderMessage(C2607_TeamChangeLeaderNotifyMessage notify)
    {
        TeamlistManager.GetInstance().ChangeLeader(notify);
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineTeam.MODULE_ID, 2, null));
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineInstance.MODULE_ID, 0x23, null));
    }
}
