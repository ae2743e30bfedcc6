namespace ProtoSquareDance
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoSquareDance
	{
		C1743_SquareDancePanelRespMessage = 1743,
		C1744_SquareDanceDoneRespMessage = 1744
	}
}
