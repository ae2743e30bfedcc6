/// <summary>
/// Registers the main activity UI and the group-purchase UI and routes custom commands. Operation
/// 10 closes the group-purchase UI, and operation 11 passes param to an open group-purchase panel's
/// RefreshBuySuccess.
/// </summary>
public class GroupOnActivityModule : ASteinModuleBase
{
    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineGroupOnActivity.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get
        {
            return "GroupOnActivity";
        }
    }

    /// <summary>
    /// Other operation values do nothing. For operation 11, nothing is refreshed when the as-cast
    /// of the opened UI yields null.
    /// </summary>
    public override void ProcessCustomCommand( int operation ,object param)
    {
        switch (operation)
        {
            case 10:
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineGroupOnActivity.MODULE_ID,XBModuleDefine.DefineGroupOnActivity.UI_GROUP_PURCHASE);
                break;
            case 11:
                GroupOnActivityGroupPurchaseUI ui = GetOpennedUi(XBModuleDefine.DefineGroupOnActivity.UI_GROUP_PURCHASE) as GroupOnActivityGroupPurchaseUI;
                if (ui != null)
                {
                    ui.RefreshBuySuccess(param);
                }
                break;
        }
    }
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineGroupOnActivity.UI_MAIN, "GroupOnActivityUI", typeof(GroupOnActivityUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineGroupOnActivity.UI_GROUP_PURCHASE,"GroupOnActivityGroupPurchase",typeof(GroupOnActivityGroupPurchaseUI), false));
    }
}
