/// <summary>
/// The state of one bookable wedding slot, as the server sends it in MarryPartyBookTimeItem.status
/// (the same numbers that WeddingDayItem's sprite table reads).
/// </summary>
public enum WeddingDayStatu
{
    CanBook = 0,
    Booked = 1,
    Expired = 2,
}
