/*
 * Routes leaderboard commands to the open main leaderboard UI and registers that UI with the
 * module. ProcessCustomCommand returns without effect when the main UI is not open. Otherwise each
 * operation passes the raw param to one or two setters on the UI.
 */
using Albenor.Commons.Network;
using UnityEngine;

#pragma warning disable 1587

/// <summary>
/// 排行模块
/// </summary>
public class LeaderBoardModule : ASteinModuleBase
{
    public override int ModuleID
    {
        get { return XBModuleDefine.DefineLeaderBoard.MODULE_ID; }
    }

    public override string ModuleName
    {
        get { return "LeaderBoard"; }
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
        LeadeBoardMainUI mainUIScript = GetOpennedUi(XBModuleDefine.DefineLeaderBoard.UI_Main) as LeadeBoardMainUI;

        if (mainUIScript == null)
        {
            return;
        }

        // The operation constants come from XBModuleDefine.DefineLeaderBoard; an operation that
        // matches no case does nothing.
        switch (operation)
        {
            case XBModuleDefine.DefineLeaderBoard.ClickBaseTitleBtn:
                if (mainUIScript != null)
                {
                    // param is cast with "as", so any other type reaches the UI as null.
                    mainUIScript.SetCurrentBaseTitle(param as BaseTitleItem);
                }
                break;
            case XBModuleDefine.DefineLeaderBoard.UpdateRankPanel:
                if (mainUIScript != null)
                {
                    mainUIScript.UpdateLeftPanelInfo(param);
                }
                break;
            case XBModuleDefine.DefineLeaderBoard.SetRankDetailInfo:
                if (mainUIScript != null)
                {
                    mainUIScript.SetRankDetail(param);
                }
                break;
            // SetMySelfRank updates both self-rank displays, while SetMySelfRank_2 below updates
            // only the second.
            case XBModuleDefine.DefineLeaderBoard.SetMySelfRank:
                if (mainUIScript != null)
                {
                    mainUIScript.SetMySelfRank(param);
                    mainUIScript.SetMySelfRank_2(param);
                }
                break;
            case XBModuleDefine.DefineLeaderBoard.SetMySelfRank_2:
                if (mainUIScript != null)
                {
                    mainUIScript.SetMySelfRank_2(param);
                }
                break;
			case XBModuleDefine.DefineLeaderBoard.SetRankDetailInfoTwo:
				mainUIScript.SetRankDetail2(param);
				break;
        }
    }

    protected override void RegistUIs()
    {
        // Binds the UI id to the LeaderBoardMainUI prefab name and the LeadeBoardMainUI script
        // type. GetOpennedUi above looks the UI up by this id.
        this.RegistUI(new UIRegisttryData(XBModuleDefine.DefineLeaderBoard.UI_Main, "LeaderBoardMainUI", typeof(LeadeBoardMainUI)));
    }
}
