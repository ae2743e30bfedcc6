namespace ProtoRevovery
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoRevovery
	{
		C0983_RecoveryPanelResp = 983,
		C0984_RecoveryResp = 984,
		C0985_RecoveryAllResp = 985
	}
}
