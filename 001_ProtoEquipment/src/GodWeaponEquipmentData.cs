/// <summary>
/// The god weapon's data, kept as an equipment piece.
/// </summary>
public class GodWeaponEquipmentData : EquipmentData
{
    public GodWeaponEquipmentData()
    {
        type = GoodsDataType.GodWeapon;
    }
}
