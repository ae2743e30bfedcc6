/*
 * Registers the first-recharge screen as UI index 1 of this module and passes custom commands to
 * it. A RESET command reaches the screen's ResetUI only while that screen is open. Any other
 * operation value falls through the switch with no effect.
 */
using Albenor.Commons.Network;
using UnityEngine;

public class FristRechargeModule : ASteinModuleBase
{
    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation)
        {
            case (int)FristRechargeModuleCommand.RESET:
                // If the lookup finds nothing or the result is not a FristRechargeUI, the cast
                // gives null and the RESET param is dropped.
                FristRechargeUI drUI1 = GetOpennedUi((int)FristRechargeModuleUIIndex.Index_1) as FristRechargeUI;
                if (drUI1 != null)
                {
                    drUI1.ResetUI(param);
                }
                break;
        }
    }

    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData((int)FristRechargeModuleUIIndex.Index_1,"FristRechargeUI",typeof(FristRechargeUI),false)); 
      }
    public override int ModuleID
    {
        get { return XBModuleDefine.DefineFristRecharge.MODULE_ID; }
    }


    public override string ModuleName
    {
        get { return "FristRecharge"; }
    }

    public enum FristRechargeModuleUIIndex
    {
        Index_1 = 1,
    }
    public enum FristRechargeModuleCommand
    {
        REFRESH2826 = 1,
        RESET = 10,
    }
}
