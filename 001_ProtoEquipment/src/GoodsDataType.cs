/// <summary>
/// The goods' big type (commonItem.type). A token (money, experience) shown as a cell has 0.
/// </summary>
public enum GoodsDataType
{
    Token = 0,
    Equipment = 1,
    Consumable = 2,
    Material = 3,
    Gem = 4,
    Money = 5,
    Box = 7,
    Contain = 8,
    Chip = 9,
    Fashion = 10,
    Transform = 11,
    AccItem = 12,
    AccCoreItem = 13,
    Title = 14,
    Treasure = 15,
    Coupon = 16,
    Peteggs = 17,
    BabyEquip = 18,
    GodWeapon = 19,
    GodWeaponGood = 20,
}
