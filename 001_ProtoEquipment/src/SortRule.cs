/// <summary>
/// The column the auction query sorts by, sent as C0851_AuctionQueryReqMessage.sortFiled (0 is unsorted).
/// </summary>
public enum SortRule
{
    Count = 1,
    AmountPrice = 2,
    Level = 3,
}
