/// <summary>
/// The productType of a charge code: a package (1) and a month card (2) are bought through
/// C2805, a diamond-priced item (3) is paid with C2905.
/// </summary>
public enum MarketChargeProductType
{
    Item = 1,
    Monthly = 2,
    Diamond = 3,
}
