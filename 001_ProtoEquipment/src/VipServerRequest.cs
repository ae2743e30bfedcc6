/*
 * Static helpers that each build one ProtoVip request, wrap it in the notification
 * GameServerHelper returns for a message code, and send it. The panel request and the gift request
 * each carry a VIP level; the blessing request carries no fields. The gift response is handled by
 * VipModule as command 10.
 */
using ProtoVip;
using Albenor.Commons.Network;
using UnityEngine;

public static class VipServerRequest
{
    /// <summary> VIP界面面板请求  </summary>
    public static void SendVipPanelReq(int vipLevel)
    {
        C0990_VipPanelReqMessage mesg = new C0990_VipPanelReqMessage();
        mesg.vipLevel = vipLevel;
        Notification notify = GameServerHelper.GetInstance().GetMessage(0x03de);
        notify.SetData(mesg);
        GameServerHelper.GetInstance().SendMessage(notify);
    }
    /// <summary> 领取Vip  </summary>
    public static void SendVipBlessing()
    {
        C0991_VipBlessingReceiveReqMessage mesg = new C0991_VipBlessingReceiveReqMessage();
        Notification notify = GameServerHelper.GetInstance().GetMessage(0x03df);
        notify.SetData(mesg);
        GameServerHelper.GetInstance().SendMessage(notify);
    }
    /// <summary> VIP礼包请求  </summary>
    internal static void SendVipBuyRequest(int VipLevel)
    {
        C0992_VipGiftReceiveReqMessage mesg = new C0992_VipGiftReceiveReqMessage();
        // VipInfoItem passes the level of the entry being shown, so the request names the gift for
        // that level.
        mesg.vipLevel = VipLevel;
        Notification notify = GameServerHelper.GetInstance().GetMessage(0x03e0);     
        notify.SetData(mesg);  
        GameServerHelper.GetInstance().SendMessage(notify);
    }
}
