/*
 * Registers the explore shop's main and preview UIs. Operation Op_Done forwards an
 * ExploreDetailItem to the open main UI's UpdateItem. Nothing happens when that UI is closed or
 * the operation is any other value.
 */
using UnityEngine;

public class SearchShopModule : ASteinModuleBase {
    public override int ModuleID
    {
        get { return XBModuleDefine.DefineSearchShop.MODULE_ID; }
    }
    public override string ModuleName
    {
        get { return "SearchShop"; }
    }
    public override void ProcessCustomCommand(int operation, object param)
    {
        // The lookup returns null when the main UI is not open, which the case below checks.
        SearchShopMainUI mSim = GetOpennedUi(XBModuleDefine.DefineSearchShop.UI_MAIN) as SearchShopMainUI;
        switch (operation)
        {
            case XBModuleDefine.DefineSearchShop.Op_Done:
                {
                    if (mSim != null)
                    {
                        mSim.UpdateItem(param as ProtoExplore.ExploreDetailItem);
                    }
                }
                break;
        }
    }
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineSearchShop.UI_MAIN, "SearchShopUI", typeof(SearchShopMainUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineSearchShop.UI_PREVIEW, "SearchShopPreviewUI", typeof(SearchShopPreviewUI), false));
    }

}
