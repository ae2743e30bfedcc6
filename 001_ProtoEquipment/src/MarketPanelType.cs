/// <summary>
/// Tab index AuctionMainPanel takes as its param: 1 is the shop, 2 the stalls.
/// </summary>
public enum MarketPanelType
{
    Shop = 1,
    Stall = 2,
}
