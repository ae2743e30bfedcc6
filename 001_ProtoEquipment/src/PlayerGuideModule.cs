/// <summary>
/// 新手引导模块
/// </summary>
public class PlayerGuideModule : ASteinModuleBase
{
    public PlayerGuideModule()
        : base()
    {
    }

    /// <summary>
    /// Operation 1 interrupts the open guide UI under UI id 0, if there is one. Operations 3 and 8
    /// are accepted with no effect, and any other value is ignored.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation)
        {
            case 3:
                break;
            case 8:
                break;
            case 1:
                GuideMainUI selfUI = GetOpennedUi(0) as GuideMainUI;
                if (selfUI != null)
                    selfUI.InterruptBehaviour();
                break;
        }
    }
    protected override void RegistUIs()
    {
        // Registers the guide UI under id 0, the id ProcessCustomCommand looks up.
        RegistUI(new UIRegisttryData(0, "PlayerGuideMainUI", typeof(GuideMainUI), false));
    }


    public override int ModuleID
    {
        get { return XBModuleDefine.DefinePlayerGuide.MODULE_ID; }
    }


    public override string ModuleName
    {
        get { return "PlayerGuide"; }
    }

    public override bool UnLoadWhenCloseAll
    {
        get { return false; }
    }
}
