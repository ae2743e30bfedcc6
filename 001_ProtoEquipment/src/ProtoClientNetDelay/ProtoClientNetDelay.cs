namespace ProtoClientNetDelay
{
	/// <summary>
	/// Command numbers of the ClientNetDelay messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoClientNetDelay")]
	public enum ProtoClientNetDelay
	{
		C3000_ClientNetDelayRespMessage = 3000,
		C3001_ClientNetDelayReq = 3001,
	}
}
