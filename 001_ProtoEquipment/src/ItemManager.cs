/*
 * Keeps the player's backpack as a fixed list of ItemCell slots made by Init, plus a map from item
 * instance id to the slot holding that item. EnsureCellNum and AddCell unlock slots upward from
 * index 0. AddItem, SetItemNum and RemoveItem keep the map and slot counts in step, and the
 * queries walk the map. Each slot's change events are relayed to itemNumChangeEvt; itemsUpdateEvt
 * is raised by AddCell or by an outside call to InvokeItemsUpdate. Gains are recorded in the
 * GetGoods list, auto-use consumables go to GetNewEuuipmentManager, FrameUpdate and GoodsCoolDown
 * drive consumable timers, and item use is sent as network requests.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ItemManager
{


    /// <summary>
    /// AddItem hands auto-use consumables on only while this is -1. It starts at -2 and changes
    /// only through SetCurrentClearType or direct assignment.
    /// </summary>
    public int mCurrentClearType = -2;

	private GameRolePlayer owner;

	public event SteinSimpleDele itemsUpdateEvt;

    public event ItemCellUpdateDele itemNumChangeEvt;

    private const int MAX_BACKPACK_COUNT = 110;

	/// <summary>
	/// Slots 0 up to this value minus one are unlocked, and AddCell continues unlocking from this
	/// position.
	/// </summary>
	private int currentUnlockCellCount;

    public ItemManager(GameRolePlayer owner)
    {
        this.owner = owner;
    }

	/// <summary>
	/// Every slot, locked or not, in Init order, so a slot's list position equals its index field.
	/// </summary>
	private List<ItemCell> cellList = new List<ItemCell>();

	/// <summary>
	/// Only slots currently holding an item are mapped here, and itemCount and the item queries
	/// read this map rather than cellList.
	/// </summary>
	private Dictionary<string, ItemCell> goodsList = new Dictionary<string, ItemCell>();//根据instanceId


	/// <summary>
	/// 初始化背包数据
	/// </summary>
	/// <param name="size"></param>
	public void Init(int size) {
		for (int i = 0; i < size; i++) {
			// Each slot comes from CreateCell so its events are relayed, and gets index i; size
			// 110 gives indexes 0 to 109.
			ItemCell cell = CreateCell();
            cell.index = i;
			cellList.Add(cell);
		}
	}

	/// <summary>
	/// 初始化背包格子
	/// </summary>
	/// <param name="size"></param>
	public void EnsureCellNum(int size) {
		// size should not exceed the number of slots made by Init, since getInsertIndex reads
		// cellList by position up to this count. Slots at or above size keep their current lock
		// state.
		currentUnlockCellCount = size;
		for (int i = 0; i < size; i++) {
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
	public void AddCell(int size) {
		for (int i = 0; i < size; i++) {
			// When no slot has the next index, the counter does not move, so the remaining turns
			// also do nothing. For example, 110 slots with 108 unlocked and AddCell(5) unlocks 108
			// and 109, ends at 110, and the last three turns skip.
			ItemCell cell = GetCell(currentUnlockCellCount);
			if (cell == null) {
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
	public void InvokeItemsUpdate()
	{
		if (itemsUpdateEvt != null) 
		{
            // Each handler runs inside its own try/catch, so a throwing handler is logged and the
            // others still run.
            Delegate[] al = itemsUpdateEvt.GetInvocationList();
            foreach (var item in al)
            {
                try
                {
                    ((SteinSimpleDele)item).Invoke();
                }
                catch (Exception e)
                {
                    Debug.LogErrorFormat("{0}", e);
                }
            }
		}
	}

	/// <summary>
	/// 解锁有几个格子
	/// </summary>
	public int cellCount {
		get {
			return currentUnlockCellCount;
		}
	}

	/// <summary>
	/// 施加得到的物品数量
	/// </summary>
	public int itemCount {
		get {
			// Counts distinct mapped instance ids, not units: two stacks of 5 give 2.
			return goodsList.Count;
		}
	}

    public void AddItem(ItemDataBase newItem, string instanceId, int index, int num = 1, int forType = 1)
    {
        // An id that is already mapped reuses its slot and ignores index. A new id takes the slot
        // with that index, and the call does nothing if there is none.
        ItemCell dataCell = EnsureCell(instanceId, index);
        if (dataCell == null) return;

        //对指定物品添加,物品instanceId和index
        dataCell.count = num;
        // The count is overwritten with num, not added to. It is set before SetData so listeners
        // of the Data event see the new count and id.
        dataCell.instanceId = instanceId;

        dataCell.SetData(newItem);

        // With forType 1, the default, the gain is appended to the GetGoods list; any other value
        // skips that record.
        if (forType == 1)
        {
            AddGoods goods = new AddGoods()
            {
                mInstanceID = instanceId,
                mCount = num
            };
            GetGoods.GetInstance().mList.Add(goods);
        }
        if (mCurrentClearType != -1) return;

        ItemDataBase item = dataCell.data;

        // as gives null for non-consumable data, which skips the auto-use hand-off.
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
			// The mapping is dropped only when num equals the held count exactly. The slot's own
			// RemoveItem then lowers the count and clears the data when it reaches zero.
			if (dataCell.IsCountEqual(num)) {//查询包裹物品数据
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
        if(goodsList.ContainsKey(instanceId)) {
            ItemCell dataCell = goodsList[instanceId];
            // Zero unmaps the id before SetNum clears the slot's data.
            if (num == 0) {//查询包裹物品数据
                goodsList.Remove(instanceId);
            }
            // Computed before SetNum changes the count. With 3 held and num 5, an AddGoods of 2 is
            // recorded; num 2 records nothing.
            int count = num - dataCell.count;
            if (dataCell.SetIsAdd(num))
            {
                AddGoods goods = new AddGoods()
                {
                    mInstanceID = instanceId,
                    mCount = count
                };
                GetGoods.GetInstance().mList.Add(goods);
            }
            dataCell.SetNum(num);
            // After SetNum to zero the data is already null, so a cleared slot is not handed on.
            // This check does not consult mCurrentClearType, unlike AddItem.
            ItemDataBase item = dataCell.data;

            ComsumableGoodsData goodsData = item as ComsumableGoodsData;

            if (goodsData != null && goodsData.isAutoUse)
            {
                GetNewEuuipmentManager.GetInstance().AddNewEquipToList(dataCell);
            }
        }
    }

	/// <summary>
	/// 物品数量置0
	/// </summary>
	/// 
	public void RemoveItem(string instanceId) {//,有物品数据
		if (goodsList.ContainsKey(instanceId)) {
			ItemCell dataCell = goodsList[instanceId];
			// Unmapped before zeroing; SetNum then clears the data, which frees the slot for
			// getInsertIndex.
			goodsList.Remove(instanceId);
			dataCell.SetNum(0);
		}
	}

	/// <summary>
	/// 获取有指定下标的物品的单元,
	/// </summary>
	/// <returns>The cell.</returns>
	/// <param name="index">Index.</param>
	private ItemCell EnsureCell(string instanceId,int index) {
		ItemCell dataCell = null;
		// A new id is mapped only when GetCell finds a slot; otherwise null is returned and the
		// map is left unchanged.
		if (goodsList.ContainsKey(instanceId)) {
			return goodsList[instanceId];
		}else {//增加
			dataCell = GetCell(index);
			if (dataCell == null) {
				return null;
			}
			goodsList.Add(instanceId, dataCell);
			return dataCell;
		}
	}

	/// <summary>
	/// 获取第一个可用的下标位置插入物品
	/// </summary>
	/// <returns>The insert index.</returns>
	public int getInsertIndex() {
		// Scans unlocked slots in order and returns the first without data, or -1 when all are
		// filled. Reading by list position relies on Init having set index equal to position.
		for (int i = 0;i < currentUnlockCellCount;i++) {
			ItemCell cell = cellList[i];
			if (cell.data == null) {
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
	public ItemCell GetItemCellByPos(int pos) {
		ItemCell cell = null;
		// Only mapped slots are searched, so an empty slot at pos gives null, the same as a
		// missing one.
		foreach (var item in goodsList.Values) {
			if (item.index == pos) {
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
        if (!goodsList.ContainsKey(instanceId)) {
            return null;
        }
        return goodsList[instanceId];
    }

	public int GetItemNumByGoodsId(int goodsId) {

		int goodsNum = 0;
		// Sums counts over every slot with that goodsId, skipping null slots and slots without
		// data: stacks of 5 and 3 give 8.
		foreach (var item in goodsList.Values) {
            if (item == null) continue;
            if (item.data == null) continue;
			if (item.data.goodsId == goodsId) {
				goodsNum += item.count;
			}
			
		}
		return goodsNum;
	}

    public bool HaveGoodsById(int goodsId)
    {
        foreach (var item in goodsList.Values)
        {
            if (item == null)
                continue;
            if (item.data == null)
                continue;
            // A slot with zero count does not count as owning the item, unlike GetItemByGoodsId.
            if (item.data.goodsId == goodsId && item.count > 0)
            {
                return true;
            }

        }
        return false;
    }

    public ItemCell GetItemByGoodsId(int goodsId) 
    {
		// Returns the first match in dictionary enumeration order, which is not slot order.
		foreach (var item in goodsList.Values) 
        {
            if (item == null)
                continue;
            if (item.data == null)
                continue;
			if (item.data.goodsId == goodsId) {
				return item;
			}

		}
		return null;
	} 

	/// <summary>
	/// 获取该包裹中物品
	/// </summary>
	/// <returns>The item cell by index.</returns>
	public ItemCell GetItemCellByIndex() {
		return null;
	}

	/// <summary>
	/// 创建单元格道具容器
	/// </summary>
	/// <returns>The cell.</returns>
	private ItemCell CreateCell() {
		ItemCell cell = new ItemCell();
		// The manager subscribes once per slot here, so every slot change reaches
		// itemNumChangeEvt.
		cell.OnItemChangeEvt += HandleOnItemNumChangeEvt;
		return cell;
	}

    public void Clear()
    {
        // Every slot is released without change events and the map is emptied. Lock states and the
        // unlocked count stay as they were.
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
	private ItemCell GetCell(int pos) {
		// Linear search by index field; null means no slot has that index, which callers treat as
		// out of range.
		return cellList.Find(delegate(ItemCell X) {
			return X.index == pos;
		});
	}


    private void HandleOnItemNumChangeEvt(ItemCellUpdateType type, ItemCell cell)
    {
        if (itemNumChangeEvt != null)
        {
            // Relays type and slot unchanged. Handlers are called directly, so one that throws
            // stops the later ones.
            itemNumChangeEvt(type, cell);
        }
    }

    /// <summary>
    /// 获取所有物品
    /// </summary>
    /// <returns></returns>
    public List<ItemCell> GetAllItem()
    {
        List<ItemCell> itemList = new List<ItemCell>();
        // A new list each call, so callers may change it without touching the map.
        itemList.AddRange(goodsList.Values);
        return itemList;
    }
		
    public List<ItemCell> GetItemListByGoodsType(GoodsDataType type)
    {
        List<ItemCell> itemList = new List<ItemCell>();
        foreach(var item in goodsList.Values) {
            try
            {
                if (item != null && item.data != null &&  item.data.type == type)
                {
                    itemList.Add(item);
                }
            }
            catch(Exception e)
            {
                Debug.LogError(e.ToString());
            }
        }
        return itemList;
    }
    /// <summary>
    /// Result buffer reused by GetBloodOrBlueConsume. Each call clears it, so a list kept from one
    /// call changes on the next.
    /// </summary>
    List<ItemCell> conSumeList = new List<ItemCell>();
    /// <summary>
    /// 获取血包
    /// </summary>
    /// <param name="type"></param>
    /// <param name="secType"></param>
    /// <returns></returns>
    public List<ItemCell> GetBloodOrBlueConsume(GoodsDataType type, int secType)
    {
        conSumeList.Clear();
        foreach (var item in goodsList.Values)
        {
            if (item != null && item.data != null && item.data.type == type && item.data.secondType == secType)
            {
                conSumeList.Add(item);
            }
        }
        // Highest item level first: levels 1, 5 and 3 come out as 5, 3, 1.
        conSumeList.Sort((a, b) => { return b.data.level.CompareTo(a.data.level); });
        return conSumeList;
    }
    public List<ItemCell> GetItemListByBagType(BagGoodsType type)
    {
        // For All, the internal list of every slot is returned as is, including locked and empty
        // ones, in Init order. Other types give a new list of filled, matching slots sorted by
        // index.
        if (type == BagGoodsType.All) return cellList;//物品类型为0时返回所有物品
        List<ItemCell> itemList = new List<ItemCell>();
        foreach (var item in goodsList.Values)
        {//不做unlock检测
            if (BagTypeEqual(item, type))
            {
                itemList.Add(item);
            }
        }
        itemList.Sort(ItemPosCompare);
        return itemList;
    }

	private bool BagTypeEqual(ItemCell cell,BagGoodsType type) {
		// Null, empty or data-less slots never match. All reaches no case below and yields false,
		// so callers handle All themselves.
		if (cell == null || cell.IsEmpty || cell.data == null) {
			return false;
		}
		bool result = false;
		switch (type)
        {
        case BagGoodsType.Equipment:
			if (cell.data.type == GoodsDataType.Equipment) {
				result = true;
			}
			break;
        case BagGoodsType.Gem:
			if (cell.data.type == GoodsDataType.Gem) {
				result = true;
			}
			break;
        case BagGoodsType.Others:
			// Others matches anything that is neither equipment nor gem.
			if (cell.data.type != GoodsDataType.Equipment && cell.data.type != GoodsDataType.Gem) {
				result = true;
			}
			break;
		}
		return result;
	}

    /// <summary>
    /// 获取可分解的道具
    /// </summary>
    /// <returns></returns>
    public List<ItemCell> GetItemListForDecompose(BagGoodsType type)
    {
        List<ItemCell> mResult = new List<ItemCell>();
        foreach (var item in goodsList.Values)
        {
            // Only decomposable items pass. For All they are taken whatever their type; other
            // types go through BagTypeEqual.
            if (item == null || !item.data.decompose) continue;
            if (type == BagGoodsType.All)
            {
                mResult.Add(item);
                continue;
            }

            if (BagTypeEqual(item, type))
            {
                mResult.Add(item);
            }
        }
        mResult.Sort(ItemPosCompare);
        return mResult;
    }


    /// <summary>
    /// //对背包物品进行排序 
    /// </summary>
    /// <returns>The pos compare.</returns>
    public int ItemPosCompare(ItemCell X, ItemCell Y)
    {
        // Ascending slot index, the order used by every sorted query here.
        return X.index.CompareTo(Y.index);
    }

    #region 冷却

    /// <summary>
    /// 指定消耗组的道具进入冷却时间
    /// </summary>
    /// <param name="coolGroup"></param>
    /// <param name="time"></param>
    public void GoodsCoolDown(int coolGroup, int time)
    {
        // Works on a copy of the map's values, so handlers fired from CoolDown may change the map
        // without breaking the loop.
        List<ItemCell> mList = new List<ItemCell>();
        mList.AddRange(goodsList.Values);
        for (int i = 0; i < mList.Count; i++)
        {
            ItemCell cell = mList[i];
            if (cell == null || cell.data == null)
                continue;
            // Only consumables are passed on, because CoolDown reads the data as consumable data.
            if (cell.data.type == GoodsDataType.Consumable)
            {
                cell.CoolDown(coolGroup, time);
            }
        }
    }

	public void FrameUpdate(float delta) {
        if (goodsList != null)
        {
            // Walks the map directly. ItemCell.FrameUpdate only changes timer fields and raises no
            // events, so the map is not altered during the loop.
            Dictionary<string, ItemCell>.Enumerator enumerator = goodsList.GetEnumerator();

            while (enumerator.MoveNext())
            {
                if (enumerator.Current.Value != null)
                {
                    enumerator.Current.Value.FrameUpdate(delta);
                }
            }
        }
	}
	#endregion

	#region 测试数据

	/// <summary>
	/// Builds 20 equipment entries and places each with id "1000"+i, index i and count i. For
	/// example, i = 3 gives id "10003" in slot 3 with count 3, and i = 0 gives count 0.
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
			AddItem(lsitdata[i], "1000" + i, i,i,1);
		}
	}

	#endregion
	/// <summary>
	/// 使用物品
	/// </summary>
	/// <param name="count"></param>
	/// <param name="instanceId"></param>
	public void SendGoodsUseMessage(int count,string instanceId) {
        // Packs count and instance id into request 519 and sends it; the backpack itself is not
        // changed here.
        ProtoGoods.C0519_GoodsUseReqMessage C0519 = new ProtoGoods.C0519_GoodsUseReqMessage();
		C0519.count = count;
		C0519.goodsInstanceId = instanceId;
        Albenor.Commons.Network.Notification msg = GameServerHelper.GetInstance().GetMessage(519);
        msg.SetData<ProtoGoods.C0519_GoodsUseReqMessage>(C0519);
		GameServerHelper.GetInstance().SendMessage(msg);
	}

    public void SendGoodsUseByTemplateIDMessage(int count, int templateID)
    {
        // Like SendGoodsUseMessage, but names the item by template id and uses request 521.
        ProtoGoods.C0521_GoodsUseByTemplateIDReqMessage C0521 = new ProtoGoods.C0521_GoodsUseByTemplateIDReqMessage();
        C0521.count = count;
        C0521.goodsTemplateId = templateID;
        Albenor.Commons.Network.Notification msg = GameServerHelper.GetInstance().GetMessage(521);
        msg.SetData<ProtoGoods.C0521_GoodsUseByTemplateIDReqMessage>(C0521);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public List<ItemCell> GetAllUnBlindAndUnActionGoods()
    {
        List<ItemCell> lists = new List<ItemCell>();

        foreach (var item in goodsList.Values)
        {
            // Keeps items with bindType 0 that have at least one auction price entry.
            if (item != null && item.data != null && item.data.bindType == 0 && item.data.BaseData.commonItem.auctionPriceItems.Count > 0)
            {
                lists.Add(item);
            }
        }
        return lists;
    }

    /// <summary>
    /// mID 寻找
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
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

    public List<ItemCell> GetItemListForGiveNpc()
    {
        List<ItemCell> itemList = new List<ItemCell>();
        foreach (var item in goodsList.Values)
        {
            if (item.data.canGiveNpc)
            {
                itemList.Add(item);
            }
        }
        // Items flagged canGiveNpc, in slot order.
        itemList.Sort(ItemPosCompare);
        return itemList;
    }

    public List<ItemCell> GetItemListBaby()
    {
        List<ItemCell> itemList = new List<ItemCell>();
        foreach (var item in goodsList.Values)
        {
            if (item.data.canChildTravel)
            {
                itemList.Add(item);
            }
        }
        // Items flagged canChildTravel, in slot order.
        itemList.Sort(ItemPosCompare);
        return itemList;
    }
}
