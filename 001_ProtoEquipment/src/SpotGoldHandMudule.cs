/// <summary>
/// Module 41: gold and silver exchange. It registers no UI and runs no command.
/// </summary>
public class SpotGoldHandMudule : ASteinModuleBase
{
    protected override void RegistUIs()
    {
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
    }

    public override int ModuleID { get { return XBModuleDefine.DefineSpotGoldHand.MODULE_ID; } }

    public override string ModuleName { get { return "SpotGoldHand"; } }
}
