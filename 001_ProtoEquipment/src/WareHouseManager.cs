/*
 * Keeps warehouse storage in the same shape as ItemManager: a list of ItemCell slots from Init, a
 * map from instance id to the slot holding that item, and an unlocked count that grows from slot
 * 0. AddItem, SetItemNum and RemoveItem update the map and slot counts, and slot events are
 * relayed to itemNumChangeEvt. Unlike the backpack, gains are not recorded in GetGoods, and
 * itemsUpdateEvt fires after AddItem and the single-argument RemoveItem as well as AddCell.
 * Cooldowns always use each item's own interval, and item use is forwarded to the player's
 * backpack manager.
 */
using System;
using System.Collections.Generic;

public class WareHouseManager
{
    private GameRolePlayer owner;
    private const int MAX_BACKPACK_COUNT = 100;

    /// <summary>
    /// Slots 0 up to this value minus one are unlocked, and AddCell continues from here.
    /// </summary>
    private int currentUnlockCellCount;

    public event SteinSimpleDele itemsUpdateEvt;

    public event ItemCellUpdateDele itemNumChangeEvt;

    /// <summary>
    /// Every slot in Init order, so list position equals the index field.
    /// </summary>
    private List<ItemCell> cellList = new List<ItemCell>();

    /// <summary>
    /// Only slots currently holding an item are mapped, and the item queries read this map.
    /// </summary>
    private Dictionary<string, ItemCell> goodsList = new Dictionary<string, ItemCell>();//根据instanceId



    /// <summary>
    /// AddItem hands auto-use consumables on only while this is -1; it starts at -2.
    /// </summary>
    public int mCurrentClearType = -2;//包裹使用类型


    /// <summary>
    /// 构造方法
    /// </summary>
    /// <param name="owner"></param>
    public WareHouseManager(GameRolePlayer owner)
    {
        this.owner = owner;
    }


    /// <summary>
    /// 初始化背包数据
    /// </summary>
    /// <param name="size"></param>
    public void Init(int size)
    {
        for (int i = 0; i < size; i++) {
            // Each slot is created with its events relayed and gets index i.
            ItemCell cell = CreateCell();
            cell.index = i;
            cellList.Add(cell);
        }
    }

    /// <summary>
    /// 初始化背包格子
    /// </summary>
    /// <param name="size"></param>
	public void EnsureCellNum(int size)
    {
        // size should not exceed the Init count, since getInsertIndex reads the list by position
        // up to this value.
        currentUnlockCellCount = size;
	    for (int i = 0; i < size; i++)
	    {
	        ItemCell cell = GetCell(i);
	        if (cell != null)
	        {
	            cell.isLock = false;
	        }
	    }
	}

    /// <summary>
    /// 追加背包格子
    /// </summary>
    /// <param name="size"></param>
    public void AddCell(int size)
    {
        for (int i = 0; i < size; i++)
        {
            // When no slot has the next index, the count does not move and the rest of the loop
            // does nothing. For example, 100 slots with 99 unlocked and AddCell(3) ends at 100.
            ItemCell cell = GetCell(currentUnlockCellCount);
            if (cell == null)
            {
                continue;
            }
            cell.isLock = false;
            currentUnlockCellCount++;
        }
        InvokeItemsUpdate();
    }

    /// <summary>
    /// 包裹的物品信息有变化
    /// </summary>
    private void InvokeItemsUpdate()
    {
        if (itemsUpdateEvt != null)
        {
            // Handlers are called directly, so an exception from one stops the rest and reaches
            // the caller.
            itemsUpdateEvt();
        }
    }

    /// <summary>
    /// 解锁有几个格子
    /// </summary>
    public int cellCount
    {
        get
        {
            return currentUnlockCellCount;
        }
    }

    /// <summary>
    /// 施加得到的物品数量
    /// </summary>
    public int itemCount
    {
        get
        {
            // Counts distinct mapped ids, not units stored.
            return goodsList.Count;
        }
    }

    public void AddItem(ItemDataBase newItem, string instanceId, int index, int num = 1)
    {
        // A mapped id keeps its slot whatever index says; a new id needs a slot with that index or
        // the call does nothing.
        ItemCell dataCell = EnsureCell(instanceId, index);
        if (dataCell == null) return;

        //对指定物品添加,物品instanceId和index
        dataCell.count = num;
        dataCell.instanceId = instanceId;
        // The count was overwritten with num, not added. SetData fires the slot event, then
        // itemsUpdateEvt follows on every add, before the clear-type check.
        dataCell.SetData(newItem);

        // 添加物品(已经同一物品)
        InvokeItemsUpdate();

        // Auto-use hand-off happens only when the clear type is -1.
        if (mCurrentClearType != -1) return;

        ItemDataBase item = dataCell.data;
        ComsumableGoodsData goodsData = item as ComsumableGoodsData;

        if (goodsData != null && goodsData.isAutoUse)
        {
            GetNewEuuipmentManager.GetInstance().AddNewEquipToList(dataCell);
        }
    }

    /// <summary>
    /// 物品数量去掉,有物品数据
    /// </summary>
    /// <param name="instanceId"></param>
    /// <param name="num"></param>
    public void RemoveItem(string instanceId, int num)
    {
        if (goodsList.ContainsKey(instanceId))
        {
            ItemCell dataCell = goodsList[instanceId];
            // Unmapped only when num matches the held count exactly. The slot then lowers its
            // count and drops its data at zero.
            if (dataCell.IsCountEqual(num))
            {//查询包裹物品数据
                goodsList.Remove(instanceId);
            }
            dataCell.RemoveItem(num);
        }
    }

    /// <summary>
    /// 设置物品数量,有物品数据
    /// </summary>
    /// <param name="instanceId"></param>
    /// <param name="num"></param>
    public void SetItemNum(string instanceId, int num)
    {
        // Unknown ids are ignored.
        if (!goodsList.ContainsKey(instanceId))
        {
            return;
        }
        ItemCell dataCell = goodsList[instanceId];

        // No gain record is made for a rise in count, unlike ItemManager. Zero unmaps the id
        // before the slot is cleared.
        if (num == 0)
        {//查询包裹物品数据
            goodsList.Remove(instanceId);
        }
        dataCell.SetNum(num);
        // SetNum clears the data at zero, so a cleared slot is not handed on. This check does not
        // consult mCurrentClearType.
        ItemDataBase item = dataCell.data;

        ComsumableGoodsData goodsData = item as ComsumableGoodsData;

        if (goodsData != null && goodsData.isAutoUse)
        {
            GetNewEuuipmentManager.GetInstance().AddNewEquipToList(dataCell);
        }
    }

    /// <summary>
    /// 物品数量置0
    /// </summary>
    /// 
    public void RemoveItem(string instanceId)
    {//,有物品数据
        if (goodsList.ContainsKey(instanceId))
        {
            ItemCell dataCell = goodsList[instanceId];
            // Unmapped before zeroing, then itemsUpdateEvt listeners are told.
            goodsList.Remove(instanceId);
            dataCell.SetNum(0);
            InvokeItemsUpdate();
        }
    }

    /// <summary>
    /// 获取有指定下标的物品的单元,
    /// </summary>
    /// <returns>The cell.</returns>
    /// <param name="index">Index.</param>
    private ItemCell EnsureCell(string instanceId, int index)
    {
        ItemCell dataCell = null;
        // A new id is mapped only when GetCell finds a slot; otherwise null is returned and the
        // map is unchanged.
        if (goodsList.ContainsKey(instanceId))
        {
            return goodsList[instanceId];
        }
        else
        {//增加
            dataCell = GetCell(index);
            if (dataCell == null) return null;
            goodsList.Add(instanceId, dataCell);
            return dataCell;
        }
    }

    /// <summary>
    /// 获取第一个可用的下标位置插入物品
    /// </summary>
    /// <returns>The insert index.</returns>
    public int getInsertIndex()
    {
        // Returns the first unlocked slot without data, or -1 when every unlocked slot is filled.
        for (int i = 0; i < currentUnlockCellCount; i++)
        {
            ItemCell cell = cellList[i];
            if (cell.data == null)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// 在包裹里查询对应物品
    /// </summary>
    /// <returns>The item cell by position(clicked cell).</returns>
    /// <param name="pos">物品施放的指定位置</param>
    public ItemCell GetItemCellByPos(int pos)
    {
        ItemCell cell = null;
        // Only mapped slots are searched, so an empty slot at pos also gives null.
        foreach (var item in goodsList.Values)
        {
            if (item.index == pos)
            {
                cell = item;
                break;
            }
        }
        return cell;
    }

    /// <summary>
    /// GetItemCell
    /// </summary>
    /// <param name="instanceId"></param>
    /// <returns></returns>
    public ItemCell GetItemCellById(string instanceId)
    {
        if (!goodsList.ContainsKey(instanceId))
        {
            return null;
        }
        return goodsList[instanceId];
    }

    public int GetItemNumByGoodsId(int goodsId)
    {

        int goodsNum = 0;
        // Sums counts over every slot with that goodsId: stacks of 5 and 3 give 8.
        foreach (var item in goodsList.Values)
        {
            if (item == null) continue;
            if (item.data == null) continue;
            if (item.data.goodsId == goodsId)
            {
                goodsNum += item.count;
            }
        }
        return goodsNum;
    }
    public ItemCell GetItemByGoodsId(int goodsId)
    {
        // First match in dictionary enumeration order, not slot order.
        foreach (var item in goodsList.Values)
        {
            if (item == null) continue;
            if (item.data == null) continue;
            if (item.data.goodsId == goodsId)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// 获取该包裹中物品
    /// </summary>
    /// <returns>The item cell by index.</returns>
    public ItemCell GetItemCellByIndex()
    {
        return null;
    }

    /// <summary>
    /// 创建单元格道具容器
    /// </summary>
    /// <returns>The cell.</returns>
    private ItemCell CreateCell()
    {
        ItemCell cell = new ItemCell();
        // Each slot's change events are relayed through HandleOnItemNumChangeEvt.
        cell.OnItemChangeEvt += HandleOnItemNumChangeEvt;
        return cell;
    }

    public void Clear()
    {
        // Releases every slot without change events and empties the map. Lock states and the
        // unlocked count are kept.
        foreach (var item in cellList)
        {
            item.Release();
        }
        goodsList.Clear();
    }
    /// <summary>
    /// 根据位置查询
    /// </summary>
    /// <returns>The cell.</returns>
    /// <param name="pos">Position.</param>
    private ItemCell GetCell(int pos)
    {
        // Linear search by index field; null means no slot has that index.
        return cellList.Find(delegate(ItemCell X)
        {
            return X.index == pos;
        });
    }

    private void HandleOnItemNumChangeEvt(ItemCellUpdateType type, ItemCell cell)
    {
        if (itemNumChangeEvt != null)
        {
            // Called directly, so a throwing handler stops the later ones.
            itemNumChangeEvt(type, cell);
        }
    }

    public List<ItemCell> GetAllItem() {
        List<ItemCell> itemList = new List<ItemCell>();
        // A new list, so callers may change it without touching the map.
        itemList.AddRange(goodsList.Values);
        return itemList;
    }

    public List<ItemCell> GetItemListByGoodsType(GoodsDataType type)
    {
        List<ItemCell> itemList = new List<ItemCell>();
        foreach (var item in goodsList.Values)
        {
            try
            {
                // Any exception while testing a slot is logged and the loop moves on to the next
                // one.
                if (item.data != null && item.data.type == type)
                {
                    itemList.Add(item);
                }
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError(e.ToString());
            }
            
        }
        return itemList;
    }

    /// <summary>
    /// 获取血包
    /// </summary>
    /// <param name="type"></param>
    /// <param name="secType"></param>
    /// <returns></returns>
    public List<ItemCell> GetBloodOrBlueConsume(GoodsDataType type, int secType)
    {
        // A new, unsorted list each call, so earlier results stay as they were. This local hides
        // the cellList field inside the method.
        List<ItemCell> cellList = new List<ItemCell>();
        foreach (var item in goodsList.Values)
        {
            if (item.data != null && item.data.type == type && item.data.secondType == secType)
            {
                cellList.Add(item);
            }
        }
        return cellList;
    }

    public List<ItemCell> GetItemListByBagType(BagGoodsType type)
    {
        // For All, the internal list of every slot is returned as is, including locked and empty
        // ones.
        if(type == BagGoodsType.All) return cellList;
        List<ItemCell> itemList = new List<ItemCell>();
        foreach (var item in goodsList.Values)
        {
            if (BagTypeEqual(item, type))
            {
                itemList.Add(item);
            }
        }

        itemList.Sort(ItemPosCompare);
        return itemList;
    }

    private bool BagTypeEqual(ItemCell cell, BagGoodsType type)
    {
        // Null, empty or data-less slots never match. Others matches anything that is neither
        // equipment nor gem, and All falls through to false.
        if (cell == null || cell.IsEmpty || cell.data == null)
        {
            return false;
        }
        bool result = false;
        switch (type)
        {
            case BagGoodsType.Equipment:
                if (cell.data.type == GoodsDataType.Equipment)
                {
                    result = true;
                }
                break;
            case BagGoodsType.Gem:
                if (cell.data.type == GoodsDataType.Gem)
                {
                    result = true;
                }
                break;
            case BagGoodsType.Others:
                if (cell.data.type != GoodsDataType.Equipment && cell.data.type != GoodsDataType.Gem)
                {
                    result = true;
                }
                break;
        }
        return result;
    }

    /// <summary>
    /// //对背包物品进行排序 
    /// </summary>
    /// <returns>The pos compare.</returns>
    public int ItemPosCompare(ItemCell X, ItemCell Y)
    {
        var mXIndex = X.index;
        var mYIndex = Y.index;
        // Ascending slot index, used by every sorted query here.
        return mXIndex.CompareTo(mYIndex);
    }
	public void GoodsCoolDown(int coolGroup) {
        // Iterates a copy, so handlers fired from CoolDown may change the map without breaking the
        // loop.
        List<ItemCell> mList = new List<ItemCell>();
        mList.AddRange(goodsList.Values);
        for (int i = 0; i < mList.Count;i++ )
        {
            ItemCell cell = mList[i];
            if (cell.data != null && cell.data.type == GoodsDataType.Consumable)
            {
                // Passing -1 makes each matching slot use its own applyIntervalTime; an interval
                // of 30 gives leftTime 30.
                cell.CoolDown(coolGroup, -1);
            }
        }
	}

    /// <summary>
    /// Buffer reused by FrameUpdate. It is cleared before and after each pass so it holds no slot
    /// references between frames.
    /// </summary>
    List<ItemCell> m_Tmplist = new List<ItemCell>();
    public void FrameUpdate(float delta)
    {
        m_Tmplist.Clear();
        // Timers run over a fixed copy of the mapped slots.
        m_Tmplist.AddRange(goodsList.Values);
        for (int i = 0; i < m_Tmplist.Count; i++)
        {
            m_Tmplist[i].FrameUpdate(delta);
        }
        m_Tmplist.Clear();
    }

	#region 测试数据

	/// <summary>
	/// Places 20 equipment entries with id "1000"+i, index i and count i. For example, i = 3 gives
	/// id "10003" in slot 3 with count 3.
	/// </summary>
	private void InitTestData() {
		List<ItemDataBase> lsitdata = new List<ItemDataBase>();
		for (int i = 0; i < 20; i++) {
			var data = new EquipmentData();
			data.qualityType = 2;
			data.imageId = 2000001;
			data.type = GoodsDataType.Equipment;
			lsitdata.Add(data);
		}

		for (int i = 0; i < 20; i++) {
			AddItem(lsitdata[i], "1000" + i, i,i);
		}
	}

	#endregion

	public void SendGoodsUseMessage(int count,string instanceId) {
        // Goes through the player's backpack manager, which sends request 519 with this count and
        // instance id.
        RoleCharacter.GetInstance().RolePlayer.itemManager.SendGoodsUseMessage(count, instanceId);
	}


    public List<ItemCell> GetAllUnBlindGoods()
    {
        List<ItemCell> lists = new List<ItemCell>();

        foreach (var item in goodsList.Values)
        {
            // Only the bindType 0 check applies here, with no auction price requirement.
            if (item.data != null && item.data.bindType == 0)
            {
                lists.Add(item);
            }
        }
        return lists;
    }

    public List<ItemCell> GetItemListById(int id)
    {
        List<ItemCell> itemList = new List<ItemCell>();
        foreach (var item in goodsList.Values)
        {
            if (item.data.goodsId == id)
            {
                itemList.Add(item);
            }
        }
        // Matches by goodsId and returns them in slot order.
        itemList.Sort(ItemPosCompare);
        return itemList;
    }
    public void SetCurrentClearType(int type) {
        // Sets the value AddItem checks before handing auto-use consumables on.
        mCurrentClearType = type;
    }
}
