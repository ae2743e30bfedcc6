namespace ProtoAlmanac
{
	/// <summary>
	/// Command numbers of the Almanac messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoAlmanac")]
	public enum ProtoAlmanac
	{
		C0700_AlmanacPanelResp = 700,
	}
}
