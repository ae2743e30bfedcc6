using ProtoStrong;

public class ImproveSelfModule : ASteinModuleBase
{
    /// <summary>
    /// 注册UI的Id
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData((int)ImproveSelfUIModuleOp.UI_MAIN, "ImproveSelfUI", typeof(ImproveSelfUI)));
    }

    /// <summary>
    /// Both ops look up the main page and do nothing if it is not open, so a reply that arrives
    /// after close is dropped.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation)
        {
            case (int)ImproveSelfUIModuleOp.MAIN_DETAIL:
                {
                    ImproveSelfUI strengthTipsUI = GetOpennedUi((int)ImproveSelfUIModuleOp.UI_MAIN) as ImproveSelfUI;
                    if (strengthTipsUI != null)
                    {
                        strengthTipsUI.RefreshDetail(param as C1556_StrongCategoryDetailRespMessage);
                    }
                    break;
                }
            case (int)ImproveSelfUIModuleOp.CLOSE_SELF:
                {
                    ImproveSelfUI strengthTipsUI = GetOpennedUi((int)ImproveSelfUIModuleOp.UI_MAIN) as ImproveSelfUI;
                    if (strengthTipsUI != null)
                    {
                        strengthTipsUI.CloseSelf();
                    }
                    break;
                }
        }
    }

    public override int ModuleID
    {
        get { return (int)global::ModuleID.IMPROVE_SELF; }
    }

    public override string ModuleName
    {
        get { return "ImproveSelf"; }
    }
}
