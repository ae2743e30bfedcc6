namespace ProtoOffline
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoOffline
	{
		C0980_OfflineExpPanelResp = 980,
		C0981_OfflineExpReceiveResp = 981
	}
}
