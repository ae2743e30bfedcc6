/// <summary>
/// Item events a ShopBagItem raises: a click that picks the item for selling and one that drops it.
/// </summary>
public enum ShopBagOp
{
    SingleClickItem = 1,
    SingleClickUpItem = 2,
}
