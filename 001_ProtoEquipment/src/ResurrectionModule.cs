/// <summary>
/// Module 6: the revive screen. The scene and main managers close its UI 0 when the role dies
/// or revives; no UI class for it is in the files, so it registers none.
/// </summary>
public class ResurrectionModule : ASteinModuleBase
{
    protected override void RegistUIs()
    {
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
    }

    public override int ModuleID { get { return XBModuleDefine.DefineResurrection.MODULE_ID; } }

    public override string ModuleName { get { return "Resurrection"; } }
}
