/*
 * Routes numbered commands for the team module. Most commands either update the open team panel
 * (UI id 0) or pass the event on to the quest or instance modules. Command 7 also writes a
 * member's follow flag into TeamlistManager's team before notifying them. The module also
 * registers the panels it can open and unloads when all UIs close.
 */
using UnityEngine;

public class TeamModule : ASteinModuleBase
{
    public TeamModule()
        : base()
    {

    }

    public override void ProcessCustomCommand(int operation, object param)
    {
        // UI 0 may be closed, so each command that touches it checks for null and then skips the
        // UI step; the quest-module calls in commands 0 and 2 are sent either way.
        TeamUI ui = GetOpennedUi(0) as TeamUI;
        switch (operation)
        {
            case 0:
                //创建队伍
                if (ui != null)
                {
                    ui.CreateOrJoinTeam();
                }
                SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.TEAM_REFRESH, null));
                break;
            case 2:
                //打开自己的队伍界面，已有队伍
                if (ui != null)
                {
                    ui.ShowMyTeam();
                }
                SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.TEAM_REFRESH, null));
                break;
            case 3:
                if (ui != null)
                {
                    ui.OnShowTeam();
                    ui.OnShowMy();
                }
                break;
            case 4:
                // Commands 4 and 6 forward their parameter to the quest module unchanged.
                SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.TEAM_CHANGE_MEMBER, param));
                break;
            case 5:
                if (ui != null)
                {
                    ui.SelfLeave();
                }
                break;
            case 6:
                SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.TEAM_BTN, param));
                break;
            case 7:
                // param must be the follow-status notify message. Each slot with that roleId gets
                // the new follow value, which TeamlistManager.isFollow later reads for the local
                // player, before the quest and instance modules are told.
                ProtoTeam.C2616_TeamFollowStatusNotifyMessage notfiy = param as ProtoTeam.C2616_TeamFollowStatusNotifyMessage;
                for (int i=0; i<TeamlistManager.GetInstance().MyTeam.teamMember.Count; i++)
                {
                    if (TeamlistManager.GetInstance().MyTeam.teamMember[i].roleID == notfiy.roleId)
                    {
                        TeamlistManager.GetInstance().MyTeam.teamMember[i].follow = notfiy.follow;
                    }
                }
                SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.TEAM_FOLLOW, param));
                SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_WEEK_REFRESH_FOLLOW, null));
                break;
            case 9:
                if (ui != null)
                {
                    ui.ShowTeamAttribute(param as ProtoTeam.C2620_TeamAttributesPanelRespMessage);
                }
                break;
            case 10:
                if (ui != null)
                {
                    // param is unboxed to int, so the caller must pass a boxed int.
                    ui.ChangeTargetID((int)param);
                }
                break;
            case 11:
                if (ui != null)
                {
                    ui.OnShowMy();
                }
                break;
            case 21:
                if (ui != null)
                {
                    ui.ChangeJoinConfirmState();
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Panel ids used with OpenUI and GetOpennedUi; id 0 is the panel the commands above drive.
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(0, "TeamUIPanel", typeof(TeamUI), false));
        RegistUI(new UIRegisttryData(1, "CreateTeamUIPanel", typeof(CreateTeamUI), false));
        RegistUI(new UIRegisttryData(4, "TeamInviteUI", typeof(TeamInviteUI), false));
        RegistUI(new UIRegisttryData(5, "TeamFollowCountDownUI", typeof(TeamFollowCountDownUI), false));

    }

    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineTeam.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get
        {
            return "Team";
        }
    }

    public override bool UnLoadWhenCloseAll
    {
        get
        {
            return true;
        }
    }
}
