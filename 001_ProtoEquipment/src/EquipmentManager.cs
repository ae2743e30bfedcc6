using System.Collections.Generic;
using ProtoEquipment;

/// <summary>
/// The role's worn equipment: one cell a position (the equipment's secondType), filled and emptied
/// by the goods notices, and the light-up levels that the equipment light notice sets.
/// </summary>
public class EquipmentManager
{
    public const int EQUIP_COUNT = 12;

    protected GameRolePlayer owner;

    protected List<EquipmentCell> cellList = new List<EquipmentCell>();

    /// <summary>
    /// The light-up effect shown on the role.
    /// </summary>
    public int effId;

    /// <summary>
    /// The light-up levels, one entry a light type.
    /// </summary>
    public List<EquipmentLightItem> lightUpLevelArr = new List<EquipmentLightItem>();

    public EquipmentManager(GameRolePlayer owner) : this(owner, EQUIP_COUNT)
    {
    }

    protected EquipmentManager(GameRolePlayer owner, int count)
    {
        this.owner = owner;
        for (int i = 0; i < count; i++)
        {
            EquipmentCell cell = new EquipmentCell();
            cell.index = i;
            cell.isLock = false;
            cellList.Add(cell);
        }
    }

    /// <summary>
    /// Puts the piece in the slot at pos, replacing what was worn there.
    /// </summary>
    public void TakeOn(int pos, string instanceId, EquipmentData data)
    {
        EquipmentCell cell = GetCell(pos);
        if (cell == null)
            return;
        cell.instanceId = instanceId;
        cell.count = data != null ? 1 : 0;
        cell.SetData(data);
    }

    /// <summary>
    /// Empties the slot that holds the piece.
    /// </summary>
    public void TakeOff(string instanceId)
    {
        EquipmentCell cell = GetCellByInstanceId(instanceId);
        if (cell == null)
            return;
        cell.instanceId = null;
        cell.SetNum(0);
    }

    public EquipmentCell GetCell(int pos)
    {
        if (pos < 0 || pos >= cellList.Count)
            return null;
        return cellList[pos];
    }

    /// <summary>
    /// The slot for equipment of this second type; null when the slot is empty.
    /// </summary>
    public EquipmentCell GetCellByType(int secondType)
    {
        EquipmentCell cell = GetCell(secondType);
        if (cell == null || cell.data == null)
            return null;
        return cell;
    }

    public EquipmentCell GetCellByInstanceId(string instanceId)
    {
        if (string.IsNullOrEmpty(instanceId))
            return null;
        foreach (var cell in cellList)
        {
            if (cell.data != null && cell.instanceId == instanceId)
                return cell;
        }
        return null;
    }

    public EquipmentCell GetCellByTemplateId(int goodsId)
    {
        foreach (var cell in cellList)
        {
            if (cell.data != null && cell.data.goodsId == goodsId)
                return cell;
        }
        return null;
    }

    /// <summary>
    /// Every slot, worn or empty, in position order.
    /// </summary>
    public List<EquipmentCell> GetAllOutfit()
    {
        return new List<EquipmentCell>(cellList);
    }

    /// <summary>
    /// Whether a worn piece is a god piece.
    /// </summary>
    public bool HasGodEquip()
    {
        foreach (var cell in cellList)
        {
            EquipmentData data = cell.outfitData;
            if (data != null && data.BaseData != null && data.BaseData.equipmentItem != null && data.BaseData.equipmentItem.superGod)
                return true;
        }
        return false;
    }

    public void SetLightUpLevel(List<EquipmentLightItem> lights)
    {
        lightUpLevelArr.Clear();
        if (lights != null)
            lightUpLevelArr.AddRange(lights);
    }

    /// <summary>
    /// Empties every slot; the light-up levels stay.
    /// </summary>
    public void Clear()
    {
        foreach (var cell in cellList)
        {
            cell.instanceId = null;
            cell.Release();
        }
    }
}
