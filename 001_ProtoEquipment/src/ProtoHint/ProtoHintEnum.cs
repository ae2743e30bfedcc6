namespace ProtoHint
{
	/// <summary>
	/// Command numbers of the Hint (red point) messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoHint")]
	public enum ProtoHint
	{
		C1170_HintListResp = 1170,
		C1171_HintAddNotify = 1171,
		C1172_HintRemoveNotify = 1172,
	}
}
