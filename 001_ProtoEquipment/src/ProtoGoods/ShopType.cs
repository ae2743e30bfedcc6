namespace ProtoGoods
{
	/// <summary>
	/// Values of ShopType as the game code reads them.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ShopType")]
	public enum ShopType
	{
		Warehouse_Bag = 0,
	}
}
