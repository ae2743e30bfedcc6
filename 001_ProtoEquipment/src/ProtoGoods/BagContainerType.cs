namespace ProtoGoods
{
	/// <summary>
	/// Values of BagContainerType as the game code reads them.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"BagContainerType")]
	public enum BagContainerType
	{
		CommonBag = 0,
	}
}
