namespace ProtoCommon
{
	/// <summary>
	/// Values of GoodsDataType as the game code reads them.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"GoodsDataType")]
	public enum GoodsDataType
	{
		BabyEquip = 0,
		Chip = 1,
		Consumable = 2,
		Coupon = 3,
		Equipment = 4,
		Fashion = 5,
		Gem = 6,
		Material = 7,
		Transform = 8,
	}
}
