namespace ProtoCommon
{
	/// <summary>
	/// Values of MoneyType as the game code reads them.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MoneyType")]
	public enum MoneyType
	{
		MONEY_ACTIVE = 0,
	}
}
