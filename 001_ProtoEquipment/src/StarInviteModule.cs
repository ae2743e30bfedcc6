/// <summary>
/// Module 110: the lucky-star invite screen. OP_AWARD_RECEIVE hands a reward answer to the open screen.
/// </summary>
public class StarInviteModule : ASteinModuleBase
{
    protected override void RegistUIs()
    {
        // Registers the main screen under UI_Main, the id that GetOpennedUi looks up below.
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineStarInvite.UI_Main, "StarInviteUI", typeof(StarInviteUI)));
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
        // Operations other than OP_AWARD_RECEIVE are ignored.
        switch (operation)
        {
            case XBModuleDefine.DefineStarInvite.OP_AWARD_RECEIVE:
                // The reward reply goes only to a screen that is open. If param is not a C2903
                // reply, RefreshReward receives null.
                StarInviteUI ui = GetOpennedUi(XBModuleDefine.DefineStarInvite.UI_Main) as StarInviteUI;
                if (ui != null)
                {
                    ui.RefreshReward(param as ProtoMarket.C2903_LuckyStarRewardRespMessage);
                }
                break;
        }
    }

    public override int ModuleID { get { return XBModuleDefine.DefineStarInvite.MODULE_ID; } }

    public override string ModuleName { get { return "StarInvite"; } }
}
