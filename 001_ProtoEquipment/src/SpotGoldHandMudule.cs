/// <summary>
/// Module 41: gold and silver exchange. No UI class for it is in the files, so it registers none.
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
