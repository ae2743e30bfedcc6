namespace ProtoLucky
{
	/// <summary>
	/// Command numbers of the Lucky messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoLucky")]
	public enum ProtoLucky
	{
		C1750_LuckyPanelRespMessage = 1750,
		C1751_LuckyExecuteResp = 1751,
		C1752_LuckyDivinePanelRespMessage = 1752,
		C1753_LuckyDivineDoneRespMessage = 1753,
	}
}
