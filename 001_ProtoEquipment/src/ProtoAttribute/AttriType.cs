namespace ProtoAttribute
{
	/// <summary>
	/// Values of AttriType as the game code reads them.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"AttriType")]
	public enum AttriType
	{
		AttriType_WarriorValue = 18,
	}
}
