/*
 * Defines the Water module: its ID and name, and the screens it registers with their prefab names
 * and classes. It also dispatches custom commands, forwarding inspire-response money updates and
 * button-state flags to whichever of the main or final main screens is open. Commands aimed at a
 * screen that is not open are dropped.
 */
using UnityEngine;
using Albenor.Commons.Network;

public class WaterModule : ASteinModuleBase
{

    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineWater.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get
        {
            return "Water";
        }
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
        // Operations 0 and 3 target WaterMain, and 10 and 11 target WaterFinalMainUI. Any other
        // operation number does nothing.
        if (operation == 0)
        {
            WaterMain mWaterMain = GetOpennedUi(XBModuleDefine.DefineWater.UI_MAIN) as WaterMain;
            ProtoTeamBattle.C1618_TeamBattleInspireRespMessage pmsg = param as ProtoTeamBattle.C1618_TeamBattleInspireRespMessage;
            // GetOpennedUi yields null unless that screen is open, so the money update reaches
            // only a screen that is currently shown.
            if (mWaterMain != null)
            {
                mWaterMain.UpdateMoney(pmsg.inspireTokenNum, pmsg.curDesc);
            }
        }
        if (operation == 3)
        {
            WaterMain mWaterMain = GetOpennedUi(XBModuleDefine.DefineWater.UI_MAIN) as WaterMain;
            if (mWaterMain != null)
            {
                // For operations 3 and 11 the param must be a boxed bool, because the direct cast
                // throws for anything else.
                mWaterMain.UpdateBtn((bool)param);
            }
        }
        if (operation == 10)
        {
            WaterFinalMainUI mWaterMain = GetOpennedUi(XBModuleDefine.DefineWater.UI_FINAL_MAIN) as WaterFinalMainUI;
            ProtoTeamBattle.C1618_TeamBattleInspireRespMessage pmsg = param as ProtoTeamBattle.C1618_TeamBattleInspireRespMessage;
            if (mWaterMain != null)
            {
                mWaterMain.UpdateMoney(pmsg.inspireTokenNum, pmsg.curDesc);
            }
        }
        if (operation == 11)
        {
            WaterFinalMainUI mWaterMain = GetOpennedUi(XBModuleDefine.DefineWater.UI_FINAL_MAIN) as WaterFinalMainUI;
            if (mWaterMain != null)
            {
                mWaterMain.UpdateBtn((bool)param);
            }
        }
    }

    /// <summary>
    /// Each entry binds a screen ID to the prefab name loaded for it and the class that drives it.
    /// The reward screen's prefab is named RewardView while its class is WaterRewardsUI.
    /// </summary>
    protected override void RegistUIs() 
    {
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineWater.UI_MAIN, "WaterMainUI", typeof(WaterMain), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineWater.UI_FINAL_MAIN, "WaterFinalMainUI", typeof(WaterFinalMainUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineWater.UI_BOARD_LIST, "WaterBoardUI", typeof(WaterBoardUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineWater.UI_RESULT, "WaterResultUI", typeof(WaterResultUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineWater.UI_REWARD, "RewardView", typeof(WaterRewardsUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineWater.UI_FIGHTING, "WaterFightingTip", typeof(WaterFightingTip), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineWater.UI_DOWN_TIP, "water_down_tip", typeof(WaterDownTipUI), false));

    }
}
