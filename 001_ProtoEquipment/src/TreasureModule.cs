/*
 * Routes numbered commands to the open treasure screen and registers the screen and its two reward
 * windows under UI indices 0 to 2.
 */
using UnityEngine;

public class TreasureModule : ASteinModuleBase
{
    public override int ModuleID
    {
        get { return XBModuleDefine.DefineTreasure.MODULE_ID; }
    }

    public override string ModuleName
    {
        get { return "Treasure"; }
    }

    /// <summary>
    /// Forwards command 1 to ApplyTanBao, 2 to PlayAnimation and 3 to OpenExtraRewardResult on the
    /// open UI index 0; other codes, or no open main UI, do nothing.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        TreasureMainUI mainUI =
            this.GetOpennedUi(0)
            as TreasureMainUI;
        switch (operation)
        {
            case 1:
                {
                    if (mainUI != null)
                    {
                        mainUI.ApplyTanBao(param);
                    }
                }
                break;
            case 2:
                {
                    if (mainUI != null)
                    {
                        mainUI.PlayAnimation(param);
                    }
                }
                break;
            case 3:
                {
                    if (mainUI != null)
                    {
                        mainUI.OpenExtraRewardResult(param as
                            ProtoTanBao.C1029_TanBaoExtraRewardRespMessage);
                    }
                }
                break;
        }
    }


    /// <summary>
    /// Indices 1 and 2 are the ones TreasureMainUI opens for a box click and for a reward result.
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(0,
           "TreasureMain", typeof(TreasureMainUI), false));
        RegistUI(new UIRegisttryData(1,
                     "OpenExtraRewardUI", typeof(OpenExtraRewardsUI), false));
        RegistUI(new UIRegisttryData(2,
            "OpenExtraRewardResultUI", typeof(OpenExtraRewardResultsUI), false));
    }


}
