/// <summary>
/// What a goods operation in a goods notice does to its goods.
/// </summary>
public enum GoodsOperateType
{
    Add = 1,
    Delete = 2,
    Modify = 3,
    Move = 4,
}
