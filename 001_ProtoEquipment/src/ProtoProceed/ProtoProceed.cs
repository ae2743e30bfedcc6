namespace ProtoProceed
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoProceed
	{
		C1020_ProceedResp = 1020,
		C1022_ProceedOpenUiNotify = 1022
	}
}
