using System;
using ProtoGoodsCommon;

/// <summary>
/// The client's view of one goods template: the fields of its base message that the bag, tips and
/// feature UIs read. Subclasses add what their big type carries.
/// </summary>
public class ItemDataBase
{
    /// <summary>
    /// Raised when a field of this data changes after it was put in a cell.
    /// </summary>
    public event Action<ItemCellUpdateType> itemDataChangeEvt;

    public GoodsDataType type;
    public int secondType;
    public int goodsId;
    public string name = string.Empty;
    public string desc = string.Empty;
    public int imageId;
    public int qualityType;
    public int effectId;
    public int level;
    public int levelLimit;
    public int bindType;
    public int sellPrice;
    public bool proceed = true;
    public bool decompose;
    public bool needConfirmDialog;
    public bool canGiveNpc;
    public bool canChildTravel;
    /// <summary>
    /// Where the goods' go-to button leads; 0 when it has none.
    /// </summary>
    public int GoID;
    public int containerType;

    protected GoodsBaseItem _baseData;

    /// <summary>
    /// The base message this data was made from.
    /// </summary>
    public GoodsBaseItem BaseData
    {
        get { return _baseData; }
    }

    /// <summary>
    /// Makes the data class that goods of the given big type are kept in.
    /// </summary>
    public static ItemDataBase CreateGoodsDataByType(GoodsDataType type)
    {
        switch (type)
        {
            case GoodsDataType.Equipment:
                return new EquipmentData();
            case GoodsDataType.GodWeapon:
                return new GodWeaponEquipmentData();
            case GoodsDataType.Consumable:
                return new ComsumableGoodsData();
            case GoodsDataType.Gem:
                return new GemGoodsData();
            case GoodsDataType.Transform:
                return new TransformGoods();
            case GoodsDataType.BabyEquip:
                return new BabyEquipmentData();
            default:
                ItemDataBase data = new ItemDataBase();
                data.type = type;
                return data;
        }
    }

    /// <summary>
    /// The name shown for goods of this big type and second type.
    /// </summary>
    public static string GetTypeName(GoodsDataType type, int secondType)
    {
        return type.ToString();
    }

    /// <summary>
    /// Takes the template fields from the goods' base message.
    /// </summary>
    public virtual void Init(GoodsBaseItem item)
    {
        _baseData = item;
        if (item == null || item.commonItem == null)
            return;
        GoodsCommonItem common = item.commonItem;
        type = (GoodsDataType)common.type;
        secondType = common.secondType;
        goodsId = common.goodsId;
        name = common.name;
        desc = common.desc;
        imageId = common.imageId;
        qualityType = common.qualityType;
        effectId = common.effectId;
        level = common.level;
        levelLimit = common.levelLimit;
        bindType = common.bindType;
        sellPrice = common.priceSilver;
        proceed = common.proceed;
        decompose = common.decomposition;
        needConfirmDialog = common.againConfirm;
        canGiveNpc = common.canGiveNpc;
        canChildTravel = common.canChildTravel;
        GoID = common.useGotoId;
    }

    protected void InvokeDataChange(ItemCellUpdateType updateType)
    {
        if (itemDataChangeEvt != null)
            itemDataChangeEvt(updateType);
    }
}
