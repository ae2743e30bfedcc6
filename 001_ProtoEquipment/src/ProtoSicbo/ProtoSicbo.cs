namespace ProtoSicbo
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoSicbo
	{
		C1746_SicboPanelRespMessage = 1746,
		C1747_SicboPrepareRespMessage = 1747,
		C1748_SicboDoneRespMessage = 1748
	}
}
