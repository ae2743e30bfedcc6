namespace ProtoGenius
{
	/// <summary>
	/// Command numbers of the Genius messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoGenius")]
	public enum ProtoGenius
	{
		C0920_GeniusPanelNotify = 920,
		C0921_GeniusStudyResp = 921,
		C0922_GeniusImpactSkillNotify = 922,
		C0923_GeniusResetResp = 923,
		C0924_GeniusActivePageResp = 924,
		C0925_GeniusUsePageResp = 925,
		C0926_GeniusTransitNotify = 926,
	}
}
