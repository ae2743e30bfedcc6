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

    /// <summary>
    /// Operations 0 and 10 pass an inspire response to WaterMain and WaterFinalMainUI; 3 and 11
    /// pass a bool to the same two screens. Other codes are ignored, and nothing happens while the
    /// target screen is closed.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        if (operation == 0)
        {
            WaterMain mWaterMain = GetOpennedUi((int)UIDefine.WaterMain) as WaterMain;
            // For operations 0 and 10 the param is expected to be a C1618 inspire response. For 3
            // and 11 it must be a boxed bool, because of the direct cast.
            ProtoTeamBattle.C1618_TeamBattleInspireRespMessage pmsg = param as ProtoTeamBattle.C1618_TeamBattleInspireRespMessage;
            if (mWaterMain != null)
            {
                mWaterMain.UpdateMoney(pmsg.inspireTokenNum, pmsg.curDesc);
            }
        }
        if (operation == 3)
        {
            WaterMain mWaterMain = GetOpennedUi((int)UIDefine.WaterMain) as WaterMain;
            if (mWaterMain != null)
            {
                mWaterMain.UpdateBtn((bool)param);
            }
        }
        if (operation == 10)
        {
            WaterFinalMainUI mWaterMain = GetOpennedUi((int)UIDefine.WaterFinalMainUI) as WaterFinalMainUI;
            ProtoTeamBattle.C1618_TeamBattleInspireRespMessage pmsg = param as ProtoTeamBattle.C1618_TeamBattleInspireRespMessage;
            if (mWaterMain != null)
            {
                mWaterMain.UpdateMoney(pmsg.inspireTokenNum, pmsg.curDesc);
            }
        }
        if (operation == 11)
        {
            WaterFinalMainUI mWaterMain = GetOpennedUi((int)UIDefine.WaterFinalMainUI) as WaterFinalMainUI;
            if (mWaterMain != null)
            {
                mWaterMain.UpdateBtn((bool)param);
            }
        }
    }

    protected override void RegistUIs() 
    {
        RegistUI(new UIRegisttryData((int)UIDefine.WaterMain, "WaterMainUI", typeof(WaterMain), false));
        RegistUI(new UIRegisttryData((int)UIDefine.WaterFinalMainUI, "WaterFinalMainUI", typeof(WaterFinalMainUI), false));
        RegistUI(new UIRegisttryData((int)UIDefine.WaterBoardUI, "WaterBoardUI", typeof(WaterBoardUI), false));
        RegistUI(new UIRegisttryData((int)UIDefine.WaterResultUI, "WaterResultUI", typeof(WaterResultUI), false));
        // The prefab name differs from the type name here ("RewardView") and for the down tip
        // ("water_down_tip"). Renaming the type does not rename the prefab.
        RegistUI(new UIRegisttryData((int)UIDefine.WaterRewardsUI, "RewardView", typeof(WaterRewardsUI), false));
        RegistUI(new UIRegisttryData((int)UIDefine.WaterFightingTip, "WaterFightingTip", typeof(WaterFightingTip), false));
        RegistUI(new UIRegisttryData((int)UIDefine.WaterDownTipUI, "water_down_tip", typeof(WaterDownTipUI), false));

    }
}
