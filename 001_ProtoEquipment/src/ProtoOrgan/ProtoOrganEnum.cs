namespace ProtoOrgan
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoOrgan
	{
		C1250_OrganStartNextChainNotify = 1250,
		C1252_OrganReportServerResp = 1252
	}
}
