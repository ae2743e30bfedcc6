/// <summary>
/// Language ids of the price texts on operating goal rows: the diamond mark after a diamond price
/// and the price format of a paid item. Each id is
/// looked up in the UI language data (ManualLangCommon.GetString).
/// </summary>
public enum PROTOCOL_STRING_DEFINE
{
    DIAMOND_MARK = 1510061,
    ICON_PRICE_STRING = 1510062,
}
