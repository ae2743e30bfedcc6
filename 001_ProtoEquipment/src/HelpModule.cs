/*
 * Defines the help module's id and name, and registers its seven screens under indices 0 to 6,
 * each named after its type. ProcessCustomCommand does nothing for any operation.
 */
using UnityEngine;
using Albenor;


 

using Albenor.Commons.Network;

public class HelpModule : ASteinModuleBase
{
  
    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineHelp.MODULE_ID;
        }
    }
    public override string ModuleName
    {
        get
        {
            return "Help";
        }
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
      
        
    }

    protected override void RegistUIs()
    {
        // Each screen gets a distinct index from 0 to 6. That index and the name string identify
        // it within the module.
        base.RegistUI(new UIRegisttryData(0, "HelpUI", typeof(HelpUI), false));
        base.RegistUI(new UIRegisttryData(1, "HelpGoodsUI", typeof(HelpGoodsUI), false));
        base.RegistUI(new UIRegisttryData(2, "ConfirmUI", typeof(ConfirmUI), false));
        base.RegistUI(new UIRegisttryData(3, "ConfirmCheckUI", typeof(ConfirmCheckUI), false));
        base.RegistUI(new UIRegisttryData(4, "UnexceptionUI", typeof(UnexceptionUI), false));
        base.RegistUI(new UIRegisttryData(5, "ConfirmCostUI", typeof(ConfirmCostUI), false));
        base.RegistUI(new UIRegisttryData(6, "ConfirmPreviewGoodsUI", typeof(ConfirmPreviewGoodsUI), false));
    }
}
