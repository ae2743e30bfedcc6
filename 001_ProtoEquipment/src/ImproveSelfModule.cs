/*
 * Registers the improve-self page and routes two commands to it when it is open. CALL_DETAIL_SHOW
 * passes a 1556 category-detail response to the page's RefreshDetail. CLOSE closes the page, and
 * ImproveSelfContantItem sends it after a Goto. Both commands do nothing when GetOpennedUi finds
 * no open page.
 */
using ProtoStrong;

public class ImproveSelfModule : ASteinModuleBase
{
    /// <summary>
    /// 注册UI的Id
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineImproveSelf.UI_MAIN, "ImproveSelfUI", typeof(ImproveSelfUI)));
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation)
        {
            case XBModuleDefine.DefineImproveSelf.CALL_DETAIL_SHOW:
                {
                    // A param that is not a 1556 response reaches RefreshDetail as null.
                    ImproveSelfUI strengthTipsUI = GetOpennedUi(XBModuleDefine.DefineImproveSelf.UI_MAIN) as ImproveSelfUI;
                    if (strengthTipsUI != null)
                    {
                        strengthTipsUI.RefreshDetail(param as C1556_StrongCategoryDetailRespMessage);
                    }
                    break;
                }
            case XBModuleDefine.DefineImproveSelf.CLOSE:
                {
                    ImproveSelfUI strengthTipsUI = GetOpennedUi(XBModuleDefine.DefineImproveSelf.UI_MAIN) as ImproveSelfUI;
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
        get { return XBModuleDefine.DefineImproveSelf.MODULE_ID; }
    }

    public override string ModuleName
    {
        get { return "ImproveSelf"; }
    }
}
