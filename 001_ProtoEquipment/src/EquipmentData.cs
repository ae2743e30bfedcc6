using ProtoGoodsCommon;

/// <summary>
/// An equipment piece's data: the template fields plus its equipment message.
/// </summary>
public class EquipmentData : ItemDataBase
{
    public EquipmentData()
    {
        type = GoodsDataType.Equipment;
    }

    public override void Init(GoodsBaseItem item)
    {
        base.Init(item);
    }
}
