/// <summary>
/// Module 6: the revive screen. The scene and main managers close its UI 0 when the role dies
/// or revives; it registers no UI, so those calls close nothing.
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
