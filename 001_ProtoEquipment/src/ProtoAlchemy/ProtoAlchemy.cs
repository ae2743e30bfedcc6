namespace ProtoAlchemy
{
	/// <summary>
	/// Command numbers of the Alchemy messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoAlchemy")]
	public enum ProtoAlchemy
	{
		C1730_AlchemyPanelRespMessage = 1730,
		C1731_AlchemyExecuteRespMessage = 1731,
	}
}
