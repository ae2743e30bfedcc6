/*
 * Registers the carnival module's seven UIs by slot number and routes refresh commands to
 * whichever of them is open. ProcessCustomCommand looks up the candidate UIs first. An operation
 * number then picks one refresh call and casts param to the message type that UI expects. Item
 * classes close UIs by these slot numbers, such as slot 3 and slot 0.
 */
using UnityEngine;

public class CarnivalModule : ASteinModuleBase
{
    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineCarnival.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get
        {
            return "Carnival";
        }
    }

    /// <summary>
    /// GetOpennedUi, OpenUI and CloseUI take these slot numbers. For example, slot 6 is the army
    /// rank path UI that the path items look up.
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(0, "CarnivalMainUI", typeof(CarnivalMainUI), false));
        RegistUI(new UIRegisttryData(1, "CarnivalTargetUI", typeof(CarnivalTargetUI), false));
        RegistUI(new UIRegisttryData(2, "CarnivalRankUI", typeof(CarnivalRankUI), false));

        RegistUI(new UIRegisttryData(3, "CarnivaReward", typeof(CarnivaRewardUI), false));
        RegistUI(new UIRegisttryData(4, "CarnivaRewardContent", typeof(CarnivaRewardDetalUI), false));
        RegistUI(new UIRegisttryData(5, "CarnivaRewardMatch", typeof(CarnivaRewardPracticeUI), false));

        RegistUI(new UIRegisttryData(6, "CarnivalArmyRankPathUI", typeof(CarnivaRewardArmyRankPathUI), false));

    }
    /// <summary>
    /// Every candidate UI is fetched before the switch, and each as cast yields null when the
    /// result is not of that type.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        CarnivalMainUI pMainUI = GetOpennedUi(XBModuleDefine.DefineCarnival.UI_MAIN) as CarnivalMainUI;

        CarnivaRewardUI reward = GetOpennedUi(3) as CarnivaRewardUI;
        CarnivaRewardDetalUI rewardBuy = GetOpennedUi(4) as CarnivaRewardDetalUI;
        CarnivaRewardPracticeUI rewardPraicuce = GetOpennedUi(5) as CarnivaRewardPracticeUI;

        CarnivaRewardArmyRankPathUI rewardArmy = GetOpennedUi(6) as CarnivaRewardArmyRankPathUI;
        switch (operation)
        {
            // Operations 0, 1, 2 and 4 need the main UI open, because they use pMainUI without a
            // check.
            case 0:
                {
                    pMainUI.RefreshRank(param as ProtoCarnival.C0931_CarnivalDetailRespMessage);
                }
                break;
            case 1:
                {
                    pMainUI.RefreshAllAwardGet();
                }
                break;
            case 2:
                {
                    // The claimed reachId and the hint item to clear both come from the same 933
                    // reply.
                    ProtoCarnival.C0933_CarnivalReachAwardRespMessage msg = param as ProtoCarnival.C0933_CarnivalReachAwardRespMessage;
                    pMainUI.RefreshReachAwardGet(msg.reachId);
					pMainUI.RefreshBtnRed(msg.clearHintItemId);
                }
                break;
            case 3:
                {
                    // The target UI is looked up only for this operation, through its UI_TARGET
                    // constant.
                    CarnivalTargetUI target = GetOpennedUi(XBModuleDefine.DefineCarnival.UI_TARGET) as CarnivalTargetUI;
                    if (target!=null)
                    {
                        target.Refresh(param as ProtoCarnival.C0930_CarnivalPanelRespMessage);
                    }
                }
                break;
            case 4:
                {
                    pMainUI.RefreshReach(param as ProtoCarnival.C0929_CarnivalReachRespMessage);
                }
                break;
            case 5:
                {
                    // Operations 5 and 6 refresh the detail UI in slot 4 only while it is open.
                    if (rewardBuy)
                    {
                        rewardBuy.RefreshRewardTitle((int)param);
                    }
                }
                break;
            case 6:
                {
                    if (rewardBuy)
                    {
                        rewardBuy.RefreshDayDetail(param as ProtoMarket.C2853_ReachDayDetailRespMessage);
                    }
                }
                break;
            // Reward replies go to the detail UI when it is open, and to the army path UI only
            // otherwise. The path UI receives param uncast.
            case 7:
                {
                    if (rewardBuy)
                    {
                        rewardBuy.RefreshReach(param as ProtoMarket.C2854_ReachRewardRespMessage);
                    }
                    else if (rewardArmy)
                    {
                        rewardArmy.RefreshReach(param);
                    }
                    
                }
                break;
            // Total-reward replies follow the same precedence as operation 7, cast to the 2855
            // response for both UIs.
            case 8:
                {
                    if (rewardBuy)
                    {
                        rewardBuy.RefreshReachTotal(param as ProtoMarket.C2855_ReachTotalRewardRespMessage);
                    }
                    else if (rewardArmy)
                    {
                        rewardArmy.RefreshReachTotal(param as ProtoMarket.C2855_ReachTotalRewardRespMessage);
                    }
                }
                break;
            case 9:
                {
                    if (reward)
                    {
                        reward.RefreshRewardTable((int)param);
                    }
                }
                break;
            // Operations 10 and 11 open the detail UI or the practice UI with param, but only
            // while the reward UI in slot 3 is open.
            case 10:

                if (reward)
                {
                    OpenUI(4, param);
                }

                break;
            case 11:

                if (reward)
                {
                    OpenUI(5, param);
                }

                break;
            // Operations 12 to 15 reach the practice UI in slot 5. Operations 13, 14 and 15 pass
            // param uncast.
            case 12:
                if (rewardPraicuce)
                {
                    rewardPraicuce.RefreshRewardTitle((int)param);
                }
                break;
            case 13:
                if (rewardPraicuce)
                {
                    rewardPraicuce.RefreshRewardPracticeItemDetail(param);
                }
                break;
            case 14:
                if (rewardPraicuce)
                {
                    rewardPraicuce.RefreshRewardPracticeItemDetail1(param);
                }
                break;
            case 15:
                if (rewardPraicuce)
                {
                    rewardPraicuce.RefreshRewardPracticeReward(param);
                }
                break;

            case 16:
                if (reward)
                {
                    reward.RefreshTableRed((int)param);
                }
                break;
            // Level detail for the army path UI, cast to the 2870 response.
            case 17:
                if (rewardArmy)
                {
                    rewardArmy.RefreshItemDetail(param as ProtoMarket.C2870_ReachLevelDetailRespMessage);
                }
                break;
        }
    }
}
