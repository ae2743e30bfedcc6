/// <summary>
/// Which tip view a goods tip uses.
/// </summary>
public enum TipsType
{
    Item,
    Equipment,
    BabyEquipMent,
}
