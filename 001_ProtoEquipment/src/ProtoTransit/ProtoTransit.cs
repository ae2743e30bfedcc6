namespace ProtoTransit
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoTransit
	{
		C2630_TransitPanelRespMessage = 2630,
		C2631_TransitTransferRespMessage = 2631
	}
}
