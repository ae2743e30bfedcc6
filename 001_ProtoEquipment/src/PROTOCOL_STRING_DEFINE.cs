/// <summary>
/// Language ids of the price texts on operating goal rows: the diamond mark after a diamond price
/// and the price format of a paid item. The language table is not shipped, so these texts have
/// ids of their own here.
/// </summary>
public enum PROTOCOL_STRING_DEFINE
{
    DIAMOND_MARK = 1510061,
    ICON_PRICE_STRING = 1510062,
}
