namespace ProtoCommon
{
	/// <summary>
	/// Values of AuctionItemStatus as the game code reads them.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"AuctionItemStatus")]
	public enum AuctionItemStatus
	{
		AIS_BIDDING = 0,
		AIS_FINISH = 1,
		AIS_NULL = 2,
	}
}
