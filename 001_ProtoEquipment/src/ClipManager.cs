/*
 * Keeps the role's chip cells by instance id. AddItem creates or refreshes a cell and wires its
 * change event, which is then forwarded through itemNumChangeEvt. RemoveItem and a zero count in
 * SetItemNum drop the entry. Clear releases every cell before emptying the map.
 */
using System.Collections.Generic;

/// <summary>
/// The role's chips (fragments): a container without a size, one cell an instance, kept as the
/// goods notices add, change and remove them.
/// </summary>
public class ClipManager
{
    public event ItemCellUpdateDele itemNumChangeEvt;

    protected GameRolePlayer owner;

    protected Dictionary<string, ItemCell> goodsList = new Dictionary<string, ItemCell>();

    public ClipManager(GameRolePlayer owner)
    {
        this.owner = owner;
    }

    public void AddItem(ItemDataBase newItem, string instanceId, int index, int num = 1, int forType = 1)
    {
        ItemCell cell;
        if (!goodsList.TryGetValue(instanceId, out cell))
        {
            cell = new ItemCell();
            cell.isLock = false;
            // The handler is attached only when the cell is first made, so adding the same
            // instance id again updates the cell without subscribing twice.
            cell.OnItemChangeEvt += HandleOnItemNumChangeEvt;
            goodsList.Add(instanceId, cell);
        }
        cell.index = index;
        cell.count = num;
        cell.instanceId = instanceId;
        cell.SetData(newItem);
    }

    public void RemoveItem(string instanceId)
    {
        ItemCell cell;
        if (goodsList.TryGetValue(instanceId, out cell))
        {
            // The entry leaves the map before SetNum(0), so anything reacting to the zero count no
            // longer finds the id.
            goodsList.Remove(instanceId);
            cell.SetNum(0);
        }
    }

    public void SetItemNum(string instanceId, int num)
    {
        ItemCell cell;
        if (goodsList.TryGetValue(instanceId, out cell))
        {
            // A zero count drops the entry but still passes 0 to the cell.
            if (num == 0)
                goodsList.Remove(instanceId);
            cell.SetNum(num);
        }
    }

    public ItemCell GetItemCellById(string instanceId)
    {
        ItemCell cell;
        goodsList.TryGetValue(instanceId, out cell);
        return cell;
    }

    /// <summary>
    /// The sum of the counts of every stack of this template.
    /// </summary>
    public int GetItemNumByGoodsId(int goodsId)
    {
        int num = 0;
        // For example, stacks of 3 and 5 of template 7 give 8, and cells with null data are
        // skipped.
        foreach (var cell in goodsList.Values)
        {
            if (cell.data != null && cell.data.goodsId == goodsId)
                num += cell.count;
        }
        return num;
    }

    public List<ItemCell> GetAllItem()
    {
        // Callers get a new list, so changing it leaves the map as it was.
        return new List<ItemCell>(goodsList.Values);
    }

    public void Clear()
    {
        foreach (var cell in goodsList.Values)
            cell.Release();
        goodsList.Clear();
    }

    private void HandleOnItemNumChangeEvt(ItemCellUpdateType type, ItemCell cell)
    {
        if (itemNumChangeEvt != null)
            itemNumChangeEvt(type, cell);
    }
}
