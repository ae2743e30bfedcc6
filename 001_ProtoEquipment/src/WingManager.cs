/*
 * Keeps the client-side list of wing shapes, the current shape id and the subset that can be
 * trained, and drives the red-dot state for shapes ready to be activated. SetList replaces the
 * whole list and rebuilds the training subset, sorted by activation level. SetActive, SetTrainInfo
 * and token or goods changes on the role each rerun OnPointRefresh, which pushes the result to
 * RedPointSystem. IsCanActivate repeats the red-dot test for a single shape and backs Compare,
 * which orders shapes. The singleton subscribes to role goods changes once, when GetInst first
 * creates it.
 */
using System.Collections.Generic;
using ProtoMount;
using UnityEngine;

public class WingManager
{
    //实例
    private static WingManager mInstance;
    /// <summary>
    /// Id of the current shape. A value of 0 or less means none, and SetActive then adopts the
    /// first shape it activates.
    /// </summary>
    public int mCurID;
    public int mTrainLevel;
    private int mTrainGoodsId;
    private int mTrainGoodsCount;
    private int mTrainRoleLevel;
    /// <summary>
    /// 形象列表
    /// </summary>
    private List<MountShapeItem> mList = new List<MountShapeItem>();
    /// <summary>
    /// 可培养形象列表
    /// </summary>
    private List<MountShapeItem> mTrainList = new List<MountShapeItem>();

    /// <summary>
    /// 获取单例
    /// </summary>
    /// <returns></returns>
    public static WingManager GetInst()
    {
        if (mInstance == null)
        {
            mInstance = new WingManager();
            // Subscribing only here, at creation, attaches the handler exactly once for the
            // singleton's life.
            RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += mInstance.OnGoodsAndTockenUpdateInvoke;
        }
        return mInstance;
    }

    public void SetList(List<MountShapeItem> list, int curID)
    {
        // ClearData empties the previously held list in place before mList is replaced. Any list
        // obtained earlier from GetList or GetTrainList is therefore emptied too.
        ClearData();

        mList = list;
        mCurID = curID;

        for(int i = 0; i < mList.Count; i ++)
        {
            // Shape id 1 and every shape with a positive activation level go into the training
            // list.
            if(mList[i].id == 1)
            {
                mTrainList.Add(mList[i]);
            }

            if (mList[i].activateLevel > 0)
            {
                mTrainList.Add(mList[i]);
            }

            if (mList[i].expiredTime > 0)
            {
                // Stamps the realtimeSinceStartup second, rounded, at which the expiry was
                // received.
                mList[i].expiredTimeClientTick = Mathf.RoundToInt(Time.realtimeSinceStartup);
            }
        }
        // Sorts by activateLevel in ascending order through CompareLevel. List.Sort is not stable,
        // so shapes with equal levels may change order.
        mTrainList.Sort(CompareLevel);
        OnPointRefresh();
    }

    /// <summary>
    /// Orders by activateLevel in ascending order. For example, levels 10 and 3 give 1, so the
    /// shape at level 3 sorts first.
    /// </summary>
    public int CompareLevel(MountShapeItem a, MountShapeItem b)
    {
        if (a.activateLevel > b.activateLevel)
        {
            return 1;
        }
        else if (a.activateLevel < b.activateLevel)
        {
            return -1;
        }

        return 0;
    }

    /// <summary>
    /// 设置当前形象ID
    /// </summary>
    /// <param name="id"></param>
    public void SetCurID(int id)
    {
        mCurID = id;
    }

    /// <summary>
    /// 清除数据
    /// </summary>
    public void ClearData()
    {
        mCurID = 0;
        mTrainLevel = 0;
        mList.Clear();
        mTrainList.Clear();
    }

    /// <summary>
    /// 获取列表
    /// </summary>
    /// <returns></returns>
    public List<MountShapeItem> GetList()
    {
        return mList;
    }

    /// <summary>
    /// 获取可培养形象列表
    /// </summary>
    /// <returns></returns>
    public List<MountShapeItem> GetTrainList()
    {
        return mTrainList;
    }

    /// <summary>
    /// 根据ID获取形象
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public MountShapeItem GetShape(int id)
    {
        for(int i = 0; i < mList.Count; i ++)
        {
            if(mList[i].id == id)
            {
                return mList[i];
            }
        }

        return null;
    }

    /// <summary>
    /// 根据等级获取培养形象
    /// </summary>
    /// <param name="level"></param>
    /// <returns></returns>
    public MountShapeItem GetTrainShape(int level)
    {
        // Finds the last training shape whose activateLevel does not exceed level. With levels [0,
        // 10, 20], level 15 stops at index 2 and returns index 1. Level 25 never breaks and keeps
        // the last index, 2. Level -1 stops at index 0, giving -1, which is clamped to 0. The
        // training list must be non-empty.
        int index = mTrainList.Count - 1;
        for (int i = 0; i < mTrainList.Count; i ++)
        {
            if(mTrainList[i].activateLevel > level)
            {
                index = i - 1;
                break;
            }
        }

        if(index < 0)
        {
            index = 0;
        }

        return mTrainList[index];
    }

    /// <summary>
    /// 设置某形象已激活
    /// </summary>
    /// <param name="id"></param>
    public void SetActive(int id, int expiredTime = 0)
    {
        // Unknown ids are ignored.
        MountShapeItem item = GetShape(id);
        if(item == null)
        {
            return;
        }

        item.activate = true;
        // The expiry is overwritten even with the default 0, and the client tick is stamped only
        // for a positive expiry.
        item.expiredTime = expiredTime;
        if(item.expiredTime > 0)
        {
            item.expiredTimeClientTick = Mathf.RoundToInt(Time.realtimeSinceStartup);
        }
        if (mCurID <= 0)
        {
            mCurID = id;
        }
        OnPointRefresh();
    }

    public void SetTrainLevel(int level)
    {
        mTrainLevel = level;
    }

    /// <summary>
    /// 设置培养信息
    /// </summary>
    /// <param name="goodsId"></param>
    /// <param name="goodsNum"></param>
    /// <param name="roleLevel"></param>
    public void SetTrainInfo(int goodsId, int goodsNum, int roleLevel)
    {
        // Refreshes the red dot only when at least one of the three values differs from what is
        // stored.
        if(mTrainGoodsId != goodsId || mTrainGoodsCount != goodsNum || mTrainRoleLevel != roleLevel)
        {
            mTrainGoodsId = goodsId;
            mTrainGoodsCount = goodsNum;
            mTrainRoleLevel = roleLevel;
            OnPointRefresh();
        }
    }

    private void OnGoodsAndTockenUpdateInvoke()
    {
        OnPointRefresh();
    }

    /// <summary>
    ///  形象红点刷新
    /// </summary>
    public void OnPointRefresh()
    {
        bool activateShape = false;
        if(mList != null)
        {
            for (int i = 0; i < mList.Count; i++)
            {
                MountShapeItem shape = mList[i];
                // Already activated shapes and trainable shapes (positive activateLevel) never
                // count.
                if (shape.activate || shape.activateLevel > 0)
                {
                    continue;
                }

                bool activateInuse = true;
                // Every dependency must already be activated. Each dependId must name a shape in
                // mList, because GetShape returns null otherwise and activate is then read from
                // it.
                if (shape.dependIds.Count > 0)
                {
                    for (int j = 0; j < shape.dependIds.Count; j++)
                    {
                        MountShapeItem item = GetInst().GetShape(shape.dependIds[j]);
                        if (!item.activate)
                        {
                            activateInuse = false;
                            break;
                        }
                    }
                }

                if(!activateInuse)
                {
                    continue;
                }

                if (shape.goodsItem == null)
                {
                    continue;
                }
                else
                {
                    // The shape qualifies if the role holds enough of its main goods or, failing
                    // that, enough of any one try-goods entry. The first qualifying shape ends the
                    // scan.
                    if (RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(shape.goodsItem.goodsId) >= shape.goodsItem.number)
                    {
                        activateShape = true;
                        break;
                    }else if(!activateShape && shape.tryGoodsItem != null && shape.tryGoodsItem.Count > 0)
                    {
                        for(int k = 0; k < shape.tryGoodsItem.Count; k ++)
                        {
                            if (RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(shape.tryGoodsItem[k].goodsId) >= shape.tryGoodsItem[k].number)
                            {
                                activateShape = true;
                                break;
                            }
                        }

                        if(activateShape)
                        {
                            break;
                        }
                    }
                }
            }
        }

        // Red point 13 carries whether any shape can be activated, and red point 50 is set to
        // false on every refresh.
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(13, activateShape);
        bool l_bTrainRedDot = false;
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(50, l_bTrainRedDot);
    }

    /// <summary>
    /// 比较(点亮可激活形象在最前，其次是已激活形象)
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    /// <returns></returns>
    public int Compare(MountShapeItem a, MountShapeItem b)
    {
        // Activatable shapes come first, then activated ones, and all others compare equal. For
        // example, two unactivated shapes the role cannot afford return 0.
        bool canA = IsCanActivate(a);
        bool canB = IsCanActivate(b);
        if(canA && !canB)
        {
            return -1;
        }
        else if(!canA && canB)
        {
            return 1;
        }

        if (a.activate && !b.activate)
        {
            return -1;
        }else if(!a.activate && b.activate)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// 是否可激活
    /// </summary>
    /// <param name="shape"></param>
    /// <returns></returns>
    public bool IsCanActivate(MountShapeItem shape)
    {
        // Runs the same test as one iteration of OnPointRefresh, except that goodsItem is read
        // without a null check, so shapes passed here need a goodsItem.
        if (shape.activate || shape.activateLevel > 0)
        {
            return false;
        }

        if (shape.dependIds.Count > 0)
        {
            for (int j = 0; j < shape.dependIds.Count; j++)
            {
                MountShapeItem item = GetShape(shape.dependIds[j]);
                if (!item.activate)
                {
                    return false;
                }
            }
        }

        if (RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(shape.goodsItem.goodsId) >= shape.goodsItem.number)
        {
            return true;
        }
        else
        {
            if (shape.tryGoodsItem != null && shape.tryGoodsItem.Count > 0)
            {
                for (int k = 0; k < shape.tryGoodsItem.Count; k++)
                {
                    if (RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(shape.tryGoodsItem[k].goodsId) >= shape.tryGoodsItem[k].number)
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// 获取激活形象列表
    /// </summary>
    /// <returns></returns>
    public List<MountShapeItem> GetActiveList()
    {
        // Returns a new list, so callers may change it without affecting mList, but the shape
        // objects themselves are shared.
        List<MountShapeItem> list = new List<MountShapeItem>();
        int l_nCnt = mList.Count;

        for (int i = 0; i < l_nCnt; i++)
        {
            if (!mList[i].activate)
                continue;

            list.Add(mList[i]);
        }

        return list;
    }
}
