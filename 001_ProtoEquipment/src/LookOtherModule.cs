/*
 * Module for viewing another player's data. It registers seven windows under ids 0 to 6 and
 * handles custom command 1 by passing a string to the already open window 0.
 */
using LormeZa;

public class LookOtherModule : ASteinModuleBase
{
     

    /// <summary>
    /// Command 1 shows the default found-player page in window 0. If that window is not open, or is
    /// not a LookOtherUI, the command does nothing. Other operation codes are ignored.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation)
        {
            case 1: //显示默认的找到了玩家页面
            var LookOther= GetOpennedUi(0) as LookOtherUI;
                if (LookOther != null)
                {
                    LookOther.ShowDefault(param as string);
                }
                break;
            default:
                break;
        }
    }

    protected override void RegistUIs()
    {
        // GetOpennedUi looks windows up by these ids. Window 6 is registered under the name
        // LookPetsMainUI but is created as LookOtherPetsUI.
        RegistUI(new UIRegisttryData(0, "LookOtherUI", typeof(LookOtherUI)));
        RegistUI(new UIRegisttryData(1, "LookOtherRoleUI", typeof(LookOtherRoleUI)));
        RegistUI(new UIRegisttryData(2, "LookOtherSoulUI", typeof(LookOtherSoulUI)));
        RegistUI(new UIRegisttryData(3, "LookOtherFellowUI", typeof(LookOtherFellowUI)));
        RegistUI(new UIRegisttryData(4, "LookOtherFaqiUI", typeof(LookOtherFaqiUI)));
        RegistUI(new UIRegisttryData(5, "LookFaqiTipsUI", typeof(LookFaqiTipsUI)));
        
        RegistUI(new UIRegisttryData(6, "LookPetsMainUI", typeof(LookOtherPetsUI)));
    }

    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineLookOther.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get { return "LookOther"; }
    }
}
