/// <summary>
/// A child's equipment piece: equipment data that knows whether the child wears it and how far it
/// is strengthened.
/// </summary>
public class BabyEquipmentData : EquipmentData
{
    public bool inEquip;
    public int curStrengthLevel;

    public BabyEquipmentData()
    {
        type = GoodsDataType.BabyEquip;
    }
}
