/// <summary>
/// Goods types of a cost (ItemCell.data.type): type 0 is money, counted from the wallet, not the bag.
/// </summary>
public enum ShoppingType
{
    MONEY = 0,
}
