namespace ProtoSeance
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoSeance
	{
		C0870_SeancePanelResp = 870,
		C0871_SeanceChoiceResp = 871,
		C0872_SeanceBuyNumResp = 872
	}
}
