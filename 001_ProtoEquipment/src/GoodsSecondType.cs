/// <summary>
/// Second types of material goods that the outfit workshop opens on a tab of their own: the
/// strengthening gem opens the strength tab, the deoxidizing material the recast tab. OutfitProcessUI
/// compares a goods cell's second type with them.
/// </summary>
public enum GoodsSecondType
{
    MaterialGem = 1510201,
    MaterialDeoxydize = 1510202,
}
