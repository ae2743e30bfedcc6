/*
 * Sends a map-transfer request, message 225, to the game server. One overload sends only the
 * destination map. The other also sends a navigation point taken from a NavSession.
 */
using Albenor.Commons.Network;

using ProtoCommon;
using ProtoMap;

public static class MapCommon
{

    public static void SendTrans(string sceneId)
    {
        C0225_MapTransferReqMessage msg = new C0225_MapTransferReqMessage();
        Albenor.Commons.Network.Notification req = GameServerHelper.GetInstance().GetMessage(225);

        msg.mapId = sceneId;
        req.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(req);
    }

    public static void SendTrans(string mapId ,NavSession nav)
    {
        C0225_MapTransferReqMessage msg = new C0225_MapTransferReqMessage();
        Albenor.Commons.Network.Notification req = GameServerHelper.GetInstance().GetMessage(225);

        msg.mapId = mapId;
        msg.item = new PointItem();
        msg.item.npcId = nav.npcid;
        msg.item.mapId = nav.mapid;
        msg.item.questId = nav.taskId;
        // Ground coordinates are world x and z, so z goes into the message's y. The cast truncates
        // toward zero, so 12.7 becomes 12.
        msg.item.x = (int)nav.targetMapDest.x;
        msg.item.y = (int)nav.targetMapDest.z;
        msg.item.shortcut = nav.shortCut;

        // The enum value of rightFlag is sent as a plain int.
        msg.which = (int)nav.rightFlag;

        req.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(req);
    }

}
