using UnityEngine;

public class WorshipModule : ASteinModuleBase
{

    public override int ModuleID
    {
        get { return XBModuleDefine.DefineWorshi.MODULE_ID; }
    }
    public override string ModuleName
    {
        get { return "Worship"; }
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
        
    }

    /// <summary>
    /// Maps each screen id to its prefab name and script type. WorShipSetTime opens the WorshipTime
    /// screen. The WorShipTime class is only its data parameter. WorshipMainUI looks up these same
    /// ids through IsOpen and CloseUI.
    /// </summary>
    protected override void RegistUIs()
    {
         RegistUI(new UIRegisttryData((int)UIWorshipType.WorshipMainUI, "WorshipUI", typeof(WorshipMainUI), false));
         RegistUI(new UIRegisttryData((int)UIWorshipType.WorShipSetTime, "WorSetTimeUI", typeof(WorshipTime), false));
         RegistUI(new UIRegisttryData((int)UIWorshipType.WorShipTemple, "WorshipTempleUI", typeof(WorshipTempleUI), false));
         RegistUI(new UIRegisttryData((int)UIWorshipType.WorShipBossTemple, "WorshipBossTempleUI", typeof(WorshipBossTempleUI), false));
         RegistUI(new UIRegisttryData((int)UIWorshipType.WorShipTempleTip, "WorshipTempleTipUI", typeof(WorshipTempleTipUI), false));
    }

    private Vector3 mMapPos = Vector3.zero;

}
