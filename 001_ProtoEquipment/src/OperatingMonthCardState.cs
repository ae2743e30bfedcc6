/// <summary>
/// The cardStatus of a MarketMonthCardItem, as OperatingMonthCardUI lays out the card panel for it.
/// </summary>
public enum OperatingMonthCardState
{
    NotHave = 0,
    HaveNotReceive = 1,
    HaveReceived = 2,
}
