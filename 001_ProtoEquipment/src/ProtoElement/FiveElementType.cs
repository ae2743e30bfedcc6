namespace ProtoElement
{
	/// <summary>
	/// Values of FiveElementType as the game code reads them.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"FiveElementType")]
	public enum FiveElementType
	{
		HUO = 0,
		JIN = 1,
		MU = 2,
		SHUI = 3,
		TU = 4,
	}
}
