namespace ProtoItem
{
	/// <summary>
	/// Values of GoodsUseType as the game code reads them.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"GoodsUseType")]
	public enum GoodsUseType
	{
		GUT_OPERATE = 0,
	}
}
