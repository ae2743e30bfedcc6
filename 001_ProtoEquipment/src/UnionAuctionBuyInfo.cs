using UnityEngine;



/// <summary>
/// 公会拍卖购买信息
/// </summary>
public class UnionAuctionBuyInfo
{
    public ProtoBid.BidQueryItem mItem;
    /// <summary>
    /// True for a bid, false for a fixed-price purchase.
    /// </summary>
    public bool mTry;
}
