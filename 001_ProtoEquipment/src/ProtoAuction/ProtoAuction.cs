namespace ProtoAuction
{
	/// <summary>
	/// Command numbers of the Auction messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoAuction")]
	public enum ProtoAuction
	{
		C0850_AuctionInfoNotify = 850,
		C0851_AuctionQueryResp = 851,
		C0852_AuctionBuyResp = 852,
		C0853_AuctionMyselfResp = 853,
		C0854_AuctionUpResp = 854,
		C0855_AuctionDownResp = 855,
		C0856_AuctionYellResp = 856,
		C0857_AuctionQueryNotify = 857,
	}
}
