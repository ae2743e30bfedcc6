/// <summary>
/// The bag's filter tabs.
/// </summary>
public enum BagGoodsType
{
    All = 0,
    Equipment = 1,
    Gem = 2,
    Others = 3,
}
