/// <summary>
/// A baby equipment piece's data: whether the baby wears it.
/// </summary>
public class BabyEquipmentData : ItemDataBase
{
    public bool inEquip;

    public BabyEquipmentData()
    {
        type = GoodsDataType.BabyEquip;
    }
}
