/*
 * Registers the single VIP main screen and routes custom command 10 to it. That command carries a
 * C0992_VipGiftReceiveRespMessage, whose vipLevel is passed to the open VipView's
 * RefreshGiftResult. VipMain and InitializeData are plain settable properties that other code can
 * hold on to.
 */
using ProtoVip;
using Albenor.Commons.Network;
using UnityEngine;

public class VipModule : ASteinModuleBase
{
    public override int ModuleID
    {
        get { return XBModuleDefine.DefineVip.MODULE_ID; }
    }

    public override string ModuleName
    {
        get { return "Vip"; }
    }

    public VipView VipMain { get; set; }

    public C0990_VipPanelRespMessage InitializeData { get; set; }

    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation)
        {
            // If the main screen is not open, the response is dropped without being cast.
            case 10:
                VipView vipMainUI = GetOpennedUi(XBModuleDefine.DefineVip.UI_MAIN) as VipView;
                if (vipMainUI != null)
                {
                    C0992_VipGiftReceiveRespMessage _HttpMsg = param as C0992_VipGiftReceiveRespMessage;
                    vipMainUI.RefreshGiftResult(_HttpMsg.vipLevel);
                }
                break;
        }
    }
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineVip.UI_MAIN, "VipMainUI", typeof(VipView), false));
    }

    public static void OpenVipMain()
    {
    }

}
