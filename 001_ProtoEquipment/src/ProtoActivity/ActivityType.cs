namespace ProtoActivity
{
	/// <summary>
	/// Values of ActivityType as the game code reads them.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ActivityType")]
	public enum ActivityType
	{
		AT_CAMP = 0,
	}
}
