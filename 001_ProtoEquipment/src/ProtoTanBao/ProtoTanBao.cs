namespace ProtoTanBao
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoTanBao
	{
		C1025_TanBaoListResp = 1025,
		C1026_TanBaoDetailResp = 1026,
		C1027_TanBaoPrepareResp = 1027,
		C1028_TanBaoDoneResp = 1028,
		C1029_TanBaoExtraRewardResp = 1029
	}
}
