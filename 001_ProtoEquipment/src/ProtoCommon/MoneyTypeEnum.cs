namespace ProtoCommon
{
	/// <summary>
	/// Values of MoneyTypeEnum as the game code reads them.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MoneyTypeEnum")]
	public enum MoneyTypeEnum
	{
		MoneyType_BindBeauty = 0,
		MoneyType_Gold = 1,
	}
}
