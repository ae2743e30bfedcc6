namespace ProtoRedPackets
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoRedPackets
	{
		C0720_RedPacketsPanelResp = 720,
		C0721_RedPacketsGiveResp = 721,
		C0722_RedPacketsGiveNotify = 722,
		C0723_RedPacketsRobResp = 723
	}
}
