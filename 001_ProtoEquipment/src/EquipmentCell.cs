/// <summary>
/// A worn-equipment slot: an item cell whose index is the equipment position.
/// </summary>
public class EquipmentCell : ItemCell
{
    /// <summary>
    /// The equipment held, or null when the slot is empty.
    /// </summary>
    public EquipmentData outfitData
    {
        get { return _data as EquipmentData; }
    }
}
