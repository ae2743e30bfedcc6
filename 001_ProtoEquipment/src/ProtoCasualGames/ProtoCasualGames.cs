namespace ProtoCasualGames
{
	/// <summary>
	/// Command numbers of the CasualGames messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoCasualGames")]
	public enum ProtoCasualGames
	{
		C1735_CasualGamesNewRespMessage = 1735,
	}
}
