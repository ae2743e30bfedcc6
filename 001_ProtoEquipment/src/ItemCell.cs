/*
 * Models one storage slot: the item data it shows, a stack count, its position and lock state, and
 * a consumable cooldown timer. SetData moves the subscription from the old data to the new, so
 * data changes reach OnItemChangeEvt. Count changes from Add, RemoveItem and SetNum raise the same
 * event with type Count. The owning manager calls FrameUpdate each frame to run down a
 * consumable's leftTime, and CoolDown restarts that timer for a matching cooldown group.
 */
using System;
using UnityEngine;

/// <summary>
/// 物品容器数据,方便界面显示
/// </summary>
public class ItemCell
{

    public event ItemCellUpdateDele OnItemChangeEvt;//道具增减，或者换物品
    public ItemCellCoolDownDele OnItemCoolDownEvt;

    /// <summary>
    /// Calls each subscriber separately and logs any exception, so one failing listener does not
    /// keep the rest from being told.
    /// </summary>
    protected void InvokeOnItemNumChange(ItemCellUpdateType type)
    {
        if (OnItemChangeEvt != null)
        {
            Delegate[] al = OnItemChangeEvt.GetInvocationList();
            foreach (var item in al)
            {
                try
                {
                    ((ItemCellUpdateDele)item).Invoke(type, this);
                }
                catch (System.Exception e)
                {
                    Debug.LogError(e.ToString());
                }
            }
        }
    }

    /// <summary>
    /// Judged by count alone, so a slot can still hold data while count is zero, because SetData
    /// never touches count.
    /// </summary>
    public bool IsEmpty
    {
        get
        {
            return count == 0;
        }
    }

    //为该包裹内装饰容器的物品,将其封装出
    protected ItemDataBase _data;
    public ItemDataBase data
    {
        get
        {
            return _data;
        }
    }

    public string instanceId;//物品实例id

    public int count = 0;//不一定为该物品的数目

    public int index;//当前位置

    public bool isLock = true;
    
    public string extraInfo = string.Empty;
    
    public bool isSoulChip = false;

    public int dozen;

    #region 冷却字段

    /// <summary>
    /// Starts true so the first FrameUpdate checks the data. It is turned off when there is nothing
    /// to time, and turned back on by CoolDown or when FrameUpdate finds leftTime above zero.
    /// </summary>
    bool consumableUpdateFlag = true;//标志消耗型是否需要更新数据

    #endregion

    /// <summary>
    /// Detaching from the previous data first keeps a replaced item from still raising events
    /// through this slot; passing null only detaches. Listeners get type Data even if the same data
    /// is set again.
    /// </summary>
    public void SetData(ItemDataBase itemData)
    {
        if (_data != null)
        {
            _data.itemDataChangeEvt -= HandleItemDataChangeEvt;
        }
        _data = itemData;
        if (_data != null)
        {
            _data.itemDataChangeEvt += HandleItemDataChangeEvt;
        }
        InvokeOnItemNumChange(ItemCellUpdateType.Data);
    }

    private void HandleItemDataChangeEvt(ItemCellUpdateType type)
    {
        InvokeOnItemNumChange(type);
    }

    /// <summary>
    /// 默认新加缩一个
    /// </summary>
    /// <param name="num"></param>
    public void Add(int num = 1)
    {
        count += num;
        InvokeOnItemNumChange(ItemCellUpdateType.Count);
    }

    /// <summary>
    /// 默认去掉一个物品,容器为空时清除物品数据
    /// </summary>
    public bool RemoveItem(int num = 1)
    {
        // When fewer than num are held, count is zeroed and false is returned, with no change
        // event and _data left as it was.
        if (!IsNumberEnough(num))
        {
            if (_data != null)
            {
                UnityEngine.Debug.LogWarning("the item[" + instanceId + "] goodsId[" + _data.goodsId + "] is not enough");
            }
            count = 0;
            return false;
        }
        count -= num;
        // Emptying the stack drops the data, so the slot reads as free to checks that look at
        // data.
        if (IsEmpty)
        {
            _data = null;
        }
        InvokeOnItemNumChange(ItemCellUpdateType.Count);
        return true;
    }
    /// <summary>
    /// True only when the given count is larger than the current one: with 3 held, 5 gives true and
    /// 3 gives false.
    /// </summary>
    public bool SetIsAdd(int count)
    {
        if (this.count >= count)
        {
            return false;
        }
        return true;
    }
    public void SetNum(int count)
    {
        this.count = count;
        // The event fires before _data is cleared, so listeners handling a drop to zero still see
        // the old data.
        InvokeOnItemNumChange(ItemCellUpdateType.Count);
        if (IsEmpty)
        {
            _data = null;
        }
    }
    public bool IsNumberEnough(int num)
    {
        return count >= num;
    }

    public bool IsCountEqual(int num)
    {
        return num == count;
    }

    /// <summary>
    /// 释放数据
    /// </summary>
    public void Release()
    {
        // Resets the slot without raising the change event.
        _data = null;
        count = 0;
    }

    /// <summary>
    /// Example: with leftTime 1.2 and delta 0.5, frames give 0.7, then 0.2, then -0.3, which is
    /// clamped to 0, and timing stops.
    /// </summary>
    public void FrameUpdate(float delta)
    {
        if (consumableUpdateFlag)//耗时
        {
            if (_data == null)// 无数据则不需要计算
            {
                consumableUpdateFlag = false;
                return;
            }
            if (_data.type != GoodsDataType.Consumable)
            {
                consumableUpdateFlag = false;
                return;
            }
            ComsumableGoodsData comsumebleDarta = (_data as ComsumableGoodsData);

            comsumebleDarta.leftTime -= delta;

            if (comsumebleDarta.leftTime <= 0)
            {
                comsumebleDarta.leftTime = 0;
                consumableUpdateFlag = false;
            }
        }
        else if (_data != null && _data.type == GoodsDataType.Consumable)//没在计时
        {
            ComsumableGoodsData comsumebleDarta = (_data as ComsumableGoodsData);
            if (comsumebleDarta.leftTime > 0f)
            {
                consumableUpdateFlag = true;
            }
        }
    }

    public void CoolDown(int coolGroup, int coolTime)
    {
        // The cast assumes consumable data, which is why the managers pass only Consumable slots
        // here. Nothing happens unless coolingTimeType equals coolGroup.
        ComsumableGoodsData comsumebleDarta = (_data as ComsumableGoodsData);
        if (comsumebleDarta.coolingTimeType == coolGroup)
        {
            consumableUpdateFlag = true;
            // A negative coolTime falls back to the item's own applyIntervalTime: -1 with an
            // interval of 30 gives 30, while 10 gives 10.
            comsumebleDarta.leftTime = coolTime >= 0 ? coolTime : comsumebleDarta.applyIntervalTime;

            if (OnItemCoolDownEvt != null)
                OnItemCoolDownEvt(this);
        }
    }
}
