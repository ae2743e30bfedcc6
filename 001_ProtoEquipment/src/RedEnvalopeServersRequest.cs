using Albenor.Commons.Network;

/// <summary>
/// Requests of the red envelope screens. SendRedRequest gives the envelope indexId to the chosen
/// target (EnumGrantTarget: guild, world, team or map) with message 721; the server answers 721.
/// </summary>
public static class RedEnvalopeServersRequest
{
    public static void SendRedRequest(int indexId, EnumGrantTarget target)
    {
        ProtoRedPackets.C0721_RedPacketsGiveReqMessage msg = new ProtoRedPackets.C0721_RedPacketsGiveReqMessage();
        msg.indexId = indexId;
        msg.selectType = (int)target;
        Notification notification = GameServerHelper.GetInstance().GetMessage(721);
        notification.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
}
