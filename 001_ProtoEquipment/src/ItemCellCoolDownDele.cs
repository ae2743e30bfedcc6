/// <summary>
/// Raised when an item cell starts its use cooldown.
/// </summary>
public delegate void ItemCellCoolDownDele(ItemCell cell);
