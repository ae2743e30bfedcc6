/// <summary>
/// A baby equipment piece's data: whether the baby wears it.
/// </summary>
public class BabyEquipmentData : EquipmentData
{
    public bool inEquip;

    public BabyEquipmentData()
    {
        type = GoodsDataType.BabyEquip;
    }
}
