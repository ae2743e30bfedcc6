/// <summary>
/// A child's equipment piece: equipment data that knows whether the child wears it.
/// </summary>
public class BabyEquipmentData : EquipmentData
{
    public bool inEquip;

    public BabyEquipmentData()
    {
        type = GoodsDataType.BabyEquip;
    }
}
