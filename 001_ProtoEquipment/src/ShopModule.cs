/*
 * Registers the shop's four UIs with their prefab names and routes custom commands to whichever of
 * them is open. ProcessCustomCommand matches the operation code to a UI, looks that UI up among
 * the open ones, and calls its handler with the command's parameter. When that UI is not open, the
 * command has no effect. The module reports a fixed id and name through its overrides.
 */
using ProtoGoodsCommon;
using ProtoCommon;
using ProtoShop;

public class ShopModule : ASteinModuleBase
{
    public bool canBuy = false;
    public override void ProcessCustomCommand(int operation, object param)
    {

        // The common shop UI is looked up for every operation, including those that act on a
        // different UI.
        CommonShopUI commonui = this.GetOpennedUi(XBModuleDefine.DefineShop.UI_Common_Shop) as CommonShopUI;
        switch (operation)
        {
            case XBModuleDefine.DefineShop.Opt_UpdateShop:
                if (commonui != null)
                {
                    commonui.UpdateShop(param);
                }
                break;
            //直接刷新
            case XBModuleDefine.DefineShop.Opt_RefreshUpdateShop:
                if (commonui != null)
                {
                    commonui.UpdateShopdata(param);
                }
                break;
            //打开购买界面
            case XBModuleDefine.DefineShop.Opt_OpenBuyCommonUI:
                GoodBuyUI tempUI;
                tempUI = this.GetOpennedUi(XBModuleDefine.DefineShop.UI_BUY) as GoodBuyUI;
                if (tempUI != null)
                {
                    tempUI.SetShopID(param);
                }
                break;
            case XBModuleDefine.DefineShop.Opt_GuideClose:
                ShopUI shopUI = this.GetOpennedUi(XBModuleDefine.DefineShop.UI_MAIN) as ShopUI;
                if (shopUI != null)
                {
                    shopUI.PlayCloseGuide();
                    
                }
                break;
            default:
                break;
        }

    }

    protected override void RegistUIs()
    {
        // Each entry pairs a UI id from XBModuleDefine.DefineShop with a prefab name and the class
        // that drives it; RefreshTipUI is registered under UI_S_REFRESH, the id its cancel button
        // closes.
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineShop.UI_MAIN, "ShopUIPanel", typeof(ShopUI)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineShop.UI_BUY, "GoodBuyUIPanel", typeof(GoodBuyUI)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineShop.UI_Common_Shop, "CommonShopUI", typeof(CommonShopUI)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineShop.UI_S_REFRESH, "RefreshTipUIPanel", typeof(RefreshTipUI)));
    }

    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineShop.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get
        {
            return "Shop";
        }
    }

    public override bool UnLoadWhenCloseAll
    {
        get
        {
            return false;
        }
    }

    public override bool LoadAssetbundleAll
    {
        get
        {
            return true;
        }
    }
}
