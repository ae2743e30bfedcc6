/// <summary>
/// A consumable's data: its use cooldown group and time, and whether it is used as soon as it is
/// got.
/// </summary>
public class ComsumableGoodsData : ItemDataBase
{
    public bool isAutoUse;

    /// <summary>
    /// The cooldown group: using one goods of a group cools the whole group down.
    /// </summary>
    public int coolingTimeType;

    /// <summary>
    /// Seconds between two uses.
    /// </summary>
    public int applyIntervalTime;

    /// <summary>
    /// Seconds of cooldown still to run.
    /// </summary>
    public float leftTime;

    public ComsumableGoodsData()
    {
        type = GoodsDataType.Consumable;
    }

    /// <summary>
    /// Takes the cooldown group, cooldown time and auto-use flag from the goods' food item.
    /// </summary>
    public override void Init(ProtoGoodsCommon.GoodsBaseItem item)
    {
        base.Init(item);
        if (item == null || item.foodItem == null)
            return;
        coolingTimeType = item.foodItem.coolDownId;
        applyIntervalTime = item.foodItem.coolDownTime;
        isAutoUse = item.foodItem.autoUse;
    }
}
