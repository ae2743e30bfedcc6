/// <summary>
/// Module 69: red envelopes, with the recommend-gift and zone-expert screens. Operations 2 and 3
/// come from the grant list items and open the see-grant and grant screens with the item's data.
/// </summary>
public class RedEnvalopeModule : ASteinModuleBase
{
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRedEnvalope.UI_MAIN, "RedEnvalopeMainUI", typeof(RedEnvalopeMainUI)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRedEnvalope.UI_SEEGRANT, "RedEnvalopeInfoPanel", typeof(RedEnvalopeInfoPanel)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRedEnvalope.UI_GRAENT, "RedEnvalopeGrantPanel", typeof(RedEnvalopeGrantPanel)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRedEnvalope.UI_RED_REWARD, "RedEnvalopeAwardPanel", typeof(RedEnvalopeAwardPanel)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRedEnvalope.UI_RECOMMEND_GIFT, "RecommendGiftUI", typeof(RecommendGiftUI)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRedEnvalope.UI_ZONE_EXPERT, "ZoneExpertUI", typeof(ZoneExpertUI)));
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation)
        {
            case XBModuleDefine.DefineRedEnvalope.UI_SEEGRANT:
            case XBModuleDefine.DefineRedEnvalope.UI_GRAENT:
                OpenUI(operation, param);
                break;
        }
    }

    public override int ModuleID { get { return XBModuleDefine.DefineRedEnvalope.MODULE_ID; } }

    public override string ModuleName { get { return XBModuleDefine.DefineRedEnvalope.MOUBLE_NAME; } }
}
