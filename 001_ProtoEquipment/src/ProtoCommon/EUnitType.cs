namespace ProtoCommon
{
	/// <summary>
	/// Values of EUnitType as the game code reads them.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"EUnitType")]
	public enum EUnitType
	{
		EUT_ANQI = 0,
		EUT_PARTNER = 1,
	}
}
