/*
 * Keeps the player's owned items of this feature in one shared instance. It holds the owned list,
 * sorted by BrushManCompare whenever it is assigned or changed, plus the grid screen data, the
 * star-up consume selection and the id of the single possessed instance. Server updates arrive
 * through AddOrDelRoleIceceptItem, which edits the list, opens result views and raises
 * itemsUpdateEvt. UpdateFushenGrid puts an item into or out of a grid, adds or removes its skill
 * in the player's skill list, then raises fushenDataEvt. Consume-list edits raise consumeDataEvt,
 * and goods or token changes recompute a red point from fragment counts.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoIcecept;
using ProtoSkill;

public class BrushManDataManager  
{
	private List<RoleIceceptItem> RoleIcceptList;
	public IceceptGridData IceceptGridData;
	public List<RiseStarConsumeData> ConsumeIceceptList = new List<RiseStarConsumeData>();
	private List<BrushDebris> BrushDebrisList = new List<BrushDebris>();
    private static BrushManDataManager mInstance;
    public string possessedInstanceid;

    /// <summary>
    /// The setter sorts the assigned list in place, so the caller's own list object is reordered
    /// too.
    /// </summary>
    public List<RoleIceceptItem> RoleIceceptItemList
    {
        get
        {
            if (RoleIcceptList == null)
                return null;
            return RoleIcceptList;
        }
        set
        {
            RoleIcceptList = value;
            RoleIcceptList.Sort(new BrushManCompare());
        }
    }

    public BrushManDataManager()
    {

    }

    public static BrushManDataManager GetInstance()
    {
        // The first call also subscribes the new instance to RoleCharacter's goods-and-token
        // event, so that subscription happens once per instance.
        if (mInstance == null)
        {
            mInstance = new BrushManDataManager();
            RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += mInstance.OnGoodsAndTockenUpdateInvoke;
        }
        return mInstance;
    }

    public event BrushmanUpdateDele itemsUpdateEvt;
    public event FushenDataUpdateDele fushenDataEvt;
    public event ConsumeDataUpdateDele consumeDataEvt;

    public void AddOrDelRoleIceceptItem(int type, RoleIceceptItem item)
    {
        if (item != null)
        {
            // Any exception in the three cases is logged and swallowed. itemsUpdateEvt is still
            // raised afterwards, so listeners refresh even when the edit threw.
            try
            {
                switch ((RoleIceceptAction)type)
                {
                    case RoleIceceptAction.modify:
                        // When the star changes, the star-up view opens with a two-item list, old
                        // entry first and new second. A new entry whose skill id is 0 inherits the
                        // old entry's SkillItem. The old entry is then swapped for the new one and
                        // the list re-sorted before the module is told.
                        RoleIceceptItem oldItem = RoleIceceptItemList.Find(o => o.id == item.id);
                        if (oldItem.curStar != item.curStar)
                        {
                            List<RoleIceceptItem> tlist = new List<RoleIceceptItem>();
                            tlist.Add(oldItem);
                            tlist.Add(item);
                            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBrushMan.MODULE_ID, XBModuleDefine.DefineBrushMan.UI_StarUpSucc, tlist);
                        }
                        if (item.item.SkillItem.skillId == 0)
                            item.item.SkillItem = oldItem.item.SkillItem;
                        RoleIceceptItemList.Remove(oldItem);
                        RoleIceceptItemList.Add(item);
                        RoleIceceptItemList.Sort(new BrushManCompare());
                        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineBrushMan.MODULE_ID, XBModuleDefine.DefineBrushMan.UPDATE_ITEM_DATA, item);
                        break;
                    // A new item also opens the new-item view and recomputes the red point.
                    case RoleIceceptAction.add:
                        RoleIceceptItemList.Add(item);
                        RoleIceceptItemList.Sort(new BrushManCompare());
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBrushMan.MODULE_ID, XBModuleDefine.DefineBrushMan.UI_GET_NEW_BRUSH, item);
                        OnPointRefresh();
                        break;
                    case RoleIceceptAction.delete:
                        RoleIceceptItemList.RemoveAt(RoleIceceptItemList.FindIndex(o => o.id == item.id));
                        RoleIceceptItemList.Sort(new BrushManCompare());
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Debug.LogError(ex.ToString());
            }
            if (itemsUpdateEvt != null)
                itemsUpdateEvt();
        }

    }

    public void AddRoleIceceptExpById(string id,int exp)
    {
        // The stored curExp is replaced by exp, not added to, and only for an id already in the
        // list.
        if(RoleIceceptItemList.Find(o => o.id == id) != null)
        {
            RoleIceceptItemList.Find(o => o.id == id).curExp = exp;
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineBrushMan.MODULE_ID, XBModuleDefine.DefineBrushMan.UPDATE_EXP_DATA, RoleIceceptItemList.Find(o => o.id == id));
        }
    }

    #region 符神插座数据
    public void UpdateFushenGrid(string IceceptInstanceID, int GridID, ActionType Type)
    {
        // Only one instance is possessed at a time. A new possession first calls this method with
        // UnPossessed for the previous id, then sets the grid id, re-sorts, and adds the skill to
        // the player's list if its id is not there yet.
        if (Type == ActionType.Possessed)
        {
            if (possessedInstanceid != null)
                UpdateFushenGrid(possessedInstanceid, 0, ActionType.UnPossessed);
            RoleIceceptItemList.Find(o => o.id == IceceptInstanceID).gridId = GridID;
            RoleIceceptItemList.Sort(new BrushManCompare());

            XBSkillInfo tSkillInf = new XBSkillInfo(RoleIceceptItemList.Find(o => o.id == IceceptInstanceID).item.SkillItem);
            if (!RoleCharacter.GetInstance().RolePlayer.mIceceptSkillList.Contains(tSkillInf.id))
            {
                RoleCharacter.GetInstance().RolePlayer.mIceceptSkillList.AddSkill(tSkillInf);
            }
            possessedInstanceid = IceceptInstanceID;
        }
        else if (Type == 0)
        {
            // The zero-valued Type branch detaches the item: its skill leaves the player's list,
            // gridId goes back to 0 and SkillItem is cleared, which sorts it behind items placed
            // in a grid.
            XBSkillInfo tSkillInf = new XBSkillInfo(RoleIceceptItemList.Find(o => o.id == IceceptInstanceID).item.SkillItem);
            if (RoleCharacter.GetInstance().RolePlayer.mIceceptSkillList.Contains(tSkillInf.id))
            {
                RoleCharacter.GetInstance().RolePlayer.mIceceptSkillList.RemoveSkill(tSkillInf.id);
            }

            RoleIceceptItemList.Find(o => o.id == IceceptInstanceID).gridId = 0;
            RoleIceceptItemList.Find(o => o.id == IceceptInstanceID).item.SkillItem = null;
            RoleIceceptItemList.Sort(new BrushManCompare());
            possessedInstanceid = null;
        }
        if (fushenDataEvt != null)
            fushenDataEvt();
    }
    #endregion

    #region 升星列表
    public void AddConsumeIceceptList(RiseStarConsumeData item)
    {
         if (item != null)
        {
            // Selecting the same entry twice is ignored, and consumeDataEvt is raised only when
            // something was added.
            if(!ConsumeIceceptList.Contains(item))
            {
                ConsumeIceceptList.Add(item);
                consumeDataEvt();
            }
            
        }
    }

    public void RemoveIceceptFromConsumeList(RiseStarConsumeData item)
    {
        if (item != null)
        {
            ConsumeIceceptList.Remove(item);
            consumeDataEvt();
        }
    }

    public void MotifyIceceptListData(int index,RiseStarConsumeData item)
    {
        // index must lie inside the list, since the List indexer throws otherwise.
        ConsumeIceceptList[index] = item;
        consumeDataEvt();
    }

    public void ClearConsumeIcecptList()
    {
        ConsumeIceceptList.Clear();
    }
    #endregion

    #region 技能列表
    public void AddSkillToList(RoleSkillItem skillItem,string IceceptInstanceId)
    {
            if (skillItem != null)
            {
                RoleIceceptItemList.Find(o => o.id == IceceptInstanceId).item.SkillItem = skillItem;
                XBSkillInfo tSkillInf = new XBSkillInfo(RoleIceceptItemList.Find(o => o.id == IceceptInstanceId).item.SkillItem);
                if (!RoleCharacter.GetInstance().RolePlayer.mIceceptSkillList.Contains(tSkillInf.id))
                {
                    RoleCharacter.GetInstance().RolePlayer.mIceceptSkillList.AddSkill(tSkillInf);
                }
            }
       
    }

    public void DelSkillFromList(RoleSkillItem skillItem)
    {

    }
    #endregion

    #region 根据星级修改名称颜色

    public string SetNameByStar(RoleIceceptItem Item)
    {
        // Each overload wraps the name in the color code for its quality and closes it with NGUI's
        // [-] tag.
        return string.Format("{0}{1}[-]", CommonTools.GetColorByQuality(Item.item.quality), Item.item.iceceptName);
    }

    public string SetNameByStar(IceceptItem Item)
    {
        return string.Format("{0}{1}[-]", CommonTools.GetColorByQuality(Item.quality), Item.iceceptName);
    }

    public string SetNameByStar(ProtoIcecept.IceceptItem Item)
    {
        return string.Format("{0}{1}[-]", CommonTools.GetColorByQuality(Item.quality), Item.iceceptName);
    }


    #endregion

    #region 芯片红点
    private void OnGoodsAndTockenUpdateInvoke()
    {
        OnPointRefresh();
    }

    public void OnPointRefresh()
    {
        bool hasRed = false;
        // The red point is on when any catalog entry has at least composeNum fragments held, such
        // as 30 held against composeNum 30. The loop stops at the first such entry, and missing
        // grid data leaves the point off.
        if (IceceptGridData != null)
        {
            if (IceceptGridData.IceceptItemList != null)
            {
                for (int i = 0; i < IceceptGridData.IceceptItemList.Count; i++)
                {
                    int addNum = RoleCharacter.GetInstance().RolePlayer.ChipManager.GetItemNumByGoodsId(IceceptGridData.IceceptItemList[i].fragmentId);
                    if (addNum >= IceceptGridData.IceceptItemList[i].composeNum)
                    {
                        hasRed = true;
                        break;
                    }
                }
            }
        }
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(91, hasRed);
    }
    #endregion
}

#region 升星材料对比函数，用于排序
public class BrushManCompare : IComparer<RoleIceceptItem>
{
    #region IComparer<RoleIceceptItem> 成员
    /// <summary>
    /// Nulls sort first, then items placed in a grid (gridId not 0), then higher curStar, higher
    /// level and higher iceceptId. For example, a 1-star item with gridId 2 sorts before a 5-star
    /// item with gridId 0.
    /// </summary>
    public int Compare(RoleIceceptItem x, RoleIceceptItem y)
    {
        if (x == null && y == null)
            return 0;
        if (x == null)
            return -1;
        if (y == null)
            return 1;

        if (x.gridId != 0 && y.gridId == 0)
        {
            return -1;
        }
        else if (x.gridId == 0 && y.gridId != 0)
        {
            return 1;
        }

        if (x.curStar > y.curStar)
        {
            return -1;
        }
        else if (x.curStar < y.curStar)
        {
            return 1;
        }

        if (x.level > y.level)
        {
            return -1;
        }
        else if (x.level < y.level)
        {
            return 1;
        }

        if (x.item.iceceptId > y.item.iceceptId)
        {
            return -1;
        }
        else if (x.item.iceceptId < y.item.iceceptId)
        {
            return 1;
        }

        return 0;
    }

    #endregion
}
#endregion

#region 升星材料碎片数据
public class BrushDebris
{
    public int IceceptNum;
    public int IceceptID;
    public string InstanceId;
}
#endregion
