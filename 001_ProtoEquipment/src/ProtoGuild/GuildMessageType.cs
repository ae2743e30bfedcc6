namespace ProtoGuild
{
	/// <summary>
	/// Values of GuildMessageType as the game code reads them.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"GuildMessageType")]
	public enum GuildMessageType
	{
		C_DETIAL = 0,
		C_POSITION_DATA = 1,
	}
}
