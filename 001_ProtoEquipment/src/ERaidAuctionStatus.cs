/// <summary>
/// Status of the current lot of an instance auction (C2055 currentItem.status): 1 is the lot
/// being bid on, as InstanceAuctionUI reads it.
/// </summary>
public enum ERaidAuctionStatus
{
    Auction = 1,
}
