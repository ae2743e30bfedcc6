/// <summary>
/// The full-screen background of the role bag module (UI 0). param is the tab to open: 1 (or
/// none) the bag, 4 the red envelope screen, 5 the bag under the warehouse that the caller opens
/// next. The bag screen names this screen as its background (BackBgUI) and closes when it is not
/// open; closing this screen closes the bag and the warehouse.
/// </summary>
public class BagMainUI : ASteinUIBase
{
    private const int TAB_BAG = 1;
    private const int TAB_RED_ENVALOPE = 4;
    private const int TAB_WAREHOUSE = 5;

    private int mIndex;

    public override void OnStart(object param = null)
    {
        mIndex = param == null ? TAB_BAG : (int)param;
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        switch (mIndex)
        {
            case TAB_RED_ENVALOPE:
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRedEnvalope.MODULE_ID, XBModuleDefine.DefineRedEnvalope.UI_MAIN);
                break;
            case TAB_BAG:
            case TAB_WAREHOUSE:
            default:
                if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.UI_RoleBag))
                {
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.UI_RoleBag);
                }
                break;
        }
    }

    public override void OnStop(object param = null)
    {
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.UI_WAREHOUSE);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.UI_RoleBag);
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override bool FullScreen
    {
        get { return true; }
    }
}
