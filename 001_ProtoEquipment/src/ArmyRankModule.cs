
/// <summary>
/// Registers the rank panel as screen 0 and the upgrade-success screen as screen 1, and forwards
/// custom commands to the open rank panel: 0 passes an int grade to UpgradeSuccess, 10 redraws the
/// middle part with the given object, and 11 starts the close-button guide. Commands are dropped
/// when screen 0 is not open.
/// </summary>
public class ArmyRankModule : ASteinModuleBase
{
    public override int ModuleID
    {
        get
        {            
            return XBModuleDefine.DefineArmyRank.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get
        {
            return "ArmyRank";
        }
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
        ArmyRankUI ui = GetOpennedUi(0) as ArmyRankUI;
        if (ui == null) return;
        switch (operation)
        {
            case 0:
                ui.UpgradeSuccess((int) param);
                break;
            case 11:
                ui.OpenCloseGuide();
                break;
            case 10:
                ui.UpdateMidPartInfo(param);
                break;
        }
    }

    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(0, "ImmortalRankUI", typeof(ArmyRankUI), false));
        RegistUI(new UIRegisttryData(1, "ImmortalRankSuccess", typeof(ArmyRankUpgradeSuccess), false));
    }
}
