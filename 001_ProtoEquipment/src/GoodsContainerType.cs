/// <summary>
/// The containers that goods sit in, as the goods messages number them (the same numbers as a
/// container clear: 1 bag, 2 warehouse, 3 worn equipment, 4 gems, 5 gold body).
/// </summary>
public enum GoodsContainerType
{
    RoleBag = 1,
    WareHouse = 2,
    Outfit = 3,
    Gem = 4,
    GoldBody = 5,
    Chip = 6,
}
