/// <summary>
/// Module 69: red envelopes, with the recommend-gift and zone-expert screens. Operations 2 and 3
/// come from the grant list items and open the see-grant and grant screens with the item's data.
/// GameMainManager hands on the panel data (operation 1, kept for the main screen) and each give
/// notification (operation 4, cached by RedEnvalopeCenter).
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
            case XBModuleDefine.DefineRedEnvalope.UI_MAIN:
                RedEnvalopeCenter.Instance.SetRedPanelData(param as ProtoRedPackets.C0720_RedPacketsPanelRespMessage);
                RedEnvalopeMainUI main = GetOpennedUi(operation) as RedEnvalopeMainUI;
                if (main != null)
                {
                    main.Refresh();
                }
                break;
            case XBModuleDefine.DefineRedEnvalope.UI_REDENVALOPE:
                if (param is ProtoRedPackets.C0722_RedPacketsGiveNotifyMessage)
                {
                    RedEnvalopeCenter.Instance.AddToCacheList((ProtoRedPackets.C0722_RedPacketsGiveNotifyMessage)param);
                }
                break;
            case XBModuleDefine.DefineRedEnvalope.UI_SEEGRANT:
            case XBModuleDefine.DefineRedEnvalope.UI_GRAENT:
                OpenUI(operation, param);
                break;
        }
    }

    public override int ModuleID { get { return XBModuleDefine.DefineRedEnvalope.MODULE_ID; } }

    public override string ModuleName { get { return XBModuleDefine.DefineRedEnvalope.MOUBLE_NAME; } }
}
