/// <summary>
/// What changed in an item cell: its goods data, its count, or a field of the equipment it holds.
/// </summary>
public enum ItemCellUpdateType
{
    Data,
    Count,
    Name,
    Precision,
    Bless,
    Inlay,
}
