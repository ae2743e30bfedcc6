/// <summary>
/// Raised when an item cell's data or count changes.
/// </summary>
public delegate void ItemCellUpdateDele(ItemCellUpdateType type, ItemCell cell);
