/*
 * Registers the four happy clear panels and routes server-driven commands to whichever of them is
 * open. UI 0 is HappyClearMainUI, 1 is HappyClearUI, 2 is HappyClearResult and 3 is the rank
 * rewards popup. Command 5 turns apply and cancel replies into StartMatch calls on the main panel.
 * Commands 1 to 4 and 6 forward their messages to HappyClearUI. A command whose target panel is
 * not open is dropped.
 */
using UnityEngine;
using ProtoBase;

public class HappyClearModule : ASteinModuleBase
{
    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation)
        {
            case 5:
                {
                    HappyClearMainUI mMainUi = GetOpennedUi(0) as HappyClearMainUI;
                    if (mMainUi != null)
                    {
                        // An apply reply starts the count at one second and a cancel reply stops
                        // it; any other param is ignored.
                        if (param is ProtoMatchThree.C1796_MatchThreeApplyRespMessage)
                        {
                            mMainUi.StartMatch(1);
                        }
                        else if (param is ProtoMatchThree.C1797_MatchThreeApplyCancelRespMessage)
                        {
                            mMainUi.StartMatch(0);
                        }
                    }
                }
                break;
            case 1:
                {
                    HappyClearUI mUi = GetOpennedUi(1) as HappyClearUI;
                    if (mUi != null)
                    {
                        // The forwarding cases cast param with as, so a message of the wrong type
                        // arrives as null.
                        mUi.ShowCountDown(param as ProtoInstance.C0676_InstancePersonaliseNotifyMessage);
                    }
                }
                break;
            case 2:
                {
                    HappyClearUI mUi = GetOpennedUi(1) as HappyClearUI;
                    if (mUi != null)
                    {
                        mUi.MatchNotify(param as ProtoMatchThree.C1736_MatchThreeNotifyMessage);
                    }
                }
                break;
            case 3:
                {
                    HappyClearUI mUi = GetOpennedUi(1) as HappyClearUI;
                    if (mUi != null)
                    {
                        mUi.ScoreNotify(param as ProtoMatchThree.C1793_MatchThreeChangeScoreNotifyMessage);
                    }
                }
                break;
            case 4:
                {
                    HappyClearUI mUi = GetOpennedUi(1) as HappyClearUI;
                    if (mUi != null)
                    {
                        mUi.CDNotify(param as ProtoMatchThree.C1794_MatchThreeFunctionRespMessage);
                    }
                }
                break;
            case 6:
                {
                    HappyClearUI mUi = GetOpennedUi(1) as HappyClearUI;
                    if (mUi != null)
                    {
                        // param must be a boxed bool here, because it is unboxed directly.
                        mUi.ShowHideFunc((bool)param);
                        
                    }
                }
                break;
        }
    }

    protected override void RegistUIs()
    {
        // These ids are the ones that GetOpennedUi and OpenUI use; for example, OpenUI with 3 from
        // the main panel opens HappyClearRankRewardUI.
        RegistUI(new UIRegisttryData(0, "HappyClearMainUI", typeof(HappyClearMainUI), false));
        RegistUI(new UIRegisttryData(1, "HappyClearUI", typeof(HappyClearUI), false));
        RegistUI(new UIRegisttryData(2, "HappyClearResult", typeof(HappyClearResult), false));
        RegistUI(new UIRegisttryData(3, "HappyClearRankRewardsUI", typeof(HappyClearRankRewardUI), false));
    }

    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineHappyClear.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get
        {
            return "HappyClear";
        }
    }

    public override void Terminate(object param = null)
    {
        base.Terminate(param);
    }
}
