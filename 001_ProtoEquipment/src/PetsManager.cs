/*
 * Keeps the client-side pet state for the pets screens as a lazily created singleton. A full
 * notify message is stored in notifyMessage, and IntrenCompar then rebuilds every lookup from it:
 * catalogue entries by id, owned pets by instance id, score thresholds, the catalogue split by
 * type, and a sorted display list. The Refresh methods apply single server replies to those pet
 * objects, record the current pet and raise an event for the UI. Red points 85 and 87 are
 * recomputed from the display list after each rebuild and whenever goods or tokens change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoImmortal;

public class PetsManager
{
    private static PetsManager petsManager;

    /// <summary>
    /// Last full pet message; it must be set before IntrenCompar, and RefreshImmortalStar and
    /// RefreshImmortalResolve edit its items list in place.
    /// </summary>
    public C1360_ImmortalBaseNotifyMessage notifyMessage;

    //右侧缩略图 数据列表
    List<ImmortalItem> mImmortaleList = new List<ImmortalItem>();

    /// <summary>
    /// Maps each threshold score to its text; it is filled with Add, so a repeated score within one
    /// message throws.
    /// </summary>
    private Dictionary<int, String> ManaScoreDic = new Dictionary<int, string>();

    /// <summary>
    /// Owned pets keyed by instanceId, holding the same objects as mImmortaleList after a rebuild.
    /// </summary>
    private Dictionary<string, ImmortalItem> mImmotaleDic = new Dictionary<string, ImmortalItem>();

    //仙灵簿列表数据
    private Dictionary<int, ImmortalBaseItem> mImmotaleBaseDic = new Dictionary<int, ImmortalBaseItem>();

    public Dictionary<string, NewWashingItem> mNewDic = new Dictionary<string, NewWashingItem>();


    public List<ImmortalBaseItem> ordinar = new List<ImmortalBaseItem>();

    public List<ImmortalBaseItem> animals = new List<ImmortalBaseItem>();

    /// <summary>
    /// 判断资质分数
    /// </summary>
    public List<int> score = new List<int>();

    public PetsManager()   //构造函数
    {

    }

    public static PetsManager GetInst()
    {
        if (petsManager == null)
        {
            petsManager = new PetsManager();
            // Subscribed once, together with creating the instance, so every goods or token change
            // recomputes the red points for the life of the singleton.
            RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += petsManager.OnGoodsAndTockenUpdateInvoke;
        }

        return petsManager;
    }

    public Dictionary<int, ProtoImmortal.ImmortalBaseItem> MImmotaleBaseDic
    {
        get
        {
            return mImmotaleBaseDic;
        }

        set
        {
            mImmotaleBaseDic = value;
        }
    }

    public List<ProtoImmortal.ImmortalItem> MImmortaleList
    {
        get
        {
            return mImmortaleList;
        }

        set
        {
            mImmortaleList = value;
        }
    }

    public Dictionary<string, ImmortalItem> MImmotaleDic
    {
        get
        {
            return mImmotaleDic;
        }

        set
        {
            mImmotaleDic = value;
        }
    }

    public  Dictionary<int, string> ManaScoreDic1
    {
        get
        {
            return ManaScoreDic;
        }

        set
        {
            ManaScoreDic = value;
        }
    }

    /// <summary>
    /// Rebuilds all derived state from notifyMessage; everything is cleared first so the Add calls
    /// below do not collide with the previous message, but a duplicate id or instanceId inside one
    /// message still throws.
    /// </summary>
    public void IntrenCompar()
    {
        mImmotaleBaseDic.Clear();
        mImmotaleDic.Clear();
        ManaScoreDic.Clear();
        score.Clear();
        ordinar.Clear();
        animals.Clear();
        for (int i = 0; i < notifyMessage.baseItems.Count; i++)
        {
            mImmotaleBaseDic.Add(notifyMessage.baseItems[i].id, notifyMessage.baseItems[i]);
        }

        for (int i = 0; i < notifyMessage.items.Count; i++)
        {
            mImmotaleDic.Add(notifyMessage.items[i].instanceId, notifyMessage.items[i]);
            // Only pets in state 1 are written into the character's PetsIDList, inserting or
            // overwriting by instanceId; entries are never removed here.
            if (notifyMessage.items[i].state == 1)
            {
                ImmortalDataItem mDataImmortal = new ImmortalDataItem();
                mDataImmortal.id = notifyMessage.items[i].id;
                mDataImmortal.level = notifyMessage.items[i].upgradeItem.upgradeLevel;
                mDataImmortal.name = notifyMessage.items[i].name;
                mDataImmortal.specialType = notifyMessage.items[i].specialType;
                mDataImmortal.instanceId = notifyMessage.items[i].instanceId;
                if (RoleCharacter.GetInstance().CharacterModel.PetsIDList.ContainsKey(notifyMessage.items[i].instanceId))
                {
                    RoleCharacter.GetInstance().CharacterModel.PetsIDList[notifyMessage.items[i].instanceId] = mDataImmortal;
                }
                else
                {
                    RoleCharacter.GetInstance().CharacterModel.PetsIDList.Add(notifyMessage.items[i].instanceId, mDataImmortal);
                }
            }
        }



        for (int i = 0; i < notifyMessage.scoreItems.Count; i++)
        {
            ManaScoreDic.Add(notifyMessage.scoreItems[i].score, notifyMessage.scoreItems[i].content);
            // score keeps message order, and Mana reads it as ascending thresholds.
            score.Add(notifyMessage.scoreItems[i].score);
        }

        for (int i = 0; i < notifyMessage.baseItems.Count; i++)
        {
            // Type 0 goes to ordinar, any other type to animals.
            if (notifyMessage.baseItems[i].type == 0)
            {
                ordinar.Add(notifyMessage.baseItems[i]);
            }
            else
            {
                animals.Add(notifyMessage.baseItems[i]);
            }
        }

        MImmortaleList.Clear();
        // The list holds the same objects as notifyMessage.items and mImmotaleDic, so later
        // in-place edits show through all three.
        MImmortaleList.AddRange(notifyMessage.items);
        MImmortaleList.Sort(QualityImmortalCompare);

        // Red points read the sorted list, so they are refreshed only after the sort.
        OnGoodsAndTockenUpdateInvoke();
    }

    public ImmortalBaseItem GetInternBase(int id)
    {
        return MImmotaleBaseDic[id];
    }

    private ImmortalItem mPetitem;

    public ImmortalItem GetCurPets()
    {
        return mPetitem;
    }

    /// <summary>
    /// 资质分数的取值
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public int Mana(int index)
    {
        // Returns the threshold bucket of index: below the first threshold gives the first, at or
        // past the last gives the last, otherwise the largest threshold not above index. With
        // score [60, 80, 100]: 50 gives 60, 85 gives 80 (at i=1, 80 ≤ 85 < 100), 120 gives 100; an
        // empty list returns 0.
        for (int i = 0; i < GetInst().score.Count; i++)
        {
            if (i == 0 && index < GetInst().score[i])
            {
                return GetInst().score[i];
            }

            if (i + 1 >= GetInst().score.Count)
            {
                return GetInst().score[i];
            }

            

            if (index >= GetInst().score[i] && index < GetInst().score[i+1])
            {
                return GetInst().score[i];
            }
        }
        return 0;
    }

    public void SetCurPets(ImmortalItem pItem)
    {
        mPetitem = pItem;
    }

    /// <summary>
    /// Sorts descending because b is compared to a: higher state first, then higher star level,
    /// then higher upgrade level, so a state 1 pet precedes every state 0 pet.
    /// </summary>
    public int QualityImmortalCompare(ImmortalItem a, ImmortalItem b)
    {
        if (b.state == a.state)
        {
            if (b.starItem.starLevel == a.starItem.starLevel)
            {
                return b.upgradeItem.upgradeLevel.CompareTo(a.upgradeItem.upgradeLevel);
            }
            else
            {
                return b.starItem.starLevel.CompareTo(a.starItem.starLevel);
            }
        }
        else
        {
            return b.state.CompareTo(a.state);
        }
    }

    private void OnGoodsAndTockenUpdateInvoke()
    {
        // Both points are cleared first and recomputed only when the list has a non-null first
        // entry, so an empty list leaves them off.
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(85, false);
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(87, false);

        if (MImmortaleList.Count > 0 && MImmortaleList[0] != null)
        {
            OnMainRed();
            OnQualificationRed();
        }
    }

    public void OnMainRed()
    {
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(85, false);
        // Point 85 turns on at the first pet whose upgrade goods the player owns in a count
        // strictly greater than the required count (owning 3 of 3 does not count); each pet that
        // does not qualify resets it to false.
        for (int i = 0; i < MImmortaleList.Count; i++)
        {
            ImmortalItem items = MImmortaleList[i];
            if (items != null && items.upgradeItem != null)
            {
                ItemCell item = CommonTools.GetItemCellForLite(items.upgradeItem.goods);
                int myCount = 0;
                int needCount = 1;

                myCount = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(item.data.goodsId);
                needCount = item.count;

                if (myCount > needCount)
                {
                    RedPointSystem.GetInstance().OnRedPointNomrmalChange(85, true);
                    break;
                }
            }

            RedPointSystem.GetInstance().OnRedPointNomrmalChange(85, false);
        }
    }

    public void OnQualificationRed()
    {
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(87, false);
        // Same scan as OnMainRed, but for point 87, using washingItem goods and skipping pets in
        // state 1.
        for (int i = 0; i < MImmortaleList.Count; i++)
        {
            ImmortalItem items = MImmortaleList[i];
            if (items != null && items.state != 1 && items.washingItem != null)
            {
                ItemCell item = CommonTools.GetItemCellForLite(items.washingItem.goods);
                int myCount = 0;
                int needCount = 1;

                myCount = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(item.data.goodsId);
                needCount = item.count;

                if (myCount > needCount)
                {
                    RedPointSystem.GetInstance().OnRedPointNomrmalChange(87, true);
                    break;
                }
            }
            RedPointSystem.GetInstance().OnRedPointNomrmalChange(87, false);
        }
    }

    #region NetCmdMethod

    /// <summary>
    /// 宠物升级
    /// </summary>
    public event SteinSimpleDele OnImmortalUpgradeInvoke;

    public void RefreshImmortalUpgrade(ProtoImmortal.C1362_ImmortalUpgradeRespMessage notify)
    {
        // Edits the found object in place, so the dictionary and notifyMessage.items see the
        // change; the instanceId must be present in the list.
        ImmortalItem items = GetInst().mImmortaleList.Find(o => o.instanceId == notify.instanceId);
        items.upgradeItem = notify.upgradeItem;
        items.battleScore = notify.battleScore;
        GetInst().SetCurPets(items);

        if (OnImmortalUpgradeInvoke != null)
            OnImmortalUpgradeInvoke();
    }

    /// <summary>
    /// 宠物升阶
    /// </summary>
    public event SteinSimpleDele OnImmortalStarInvoke;

    /// <summary>
    /// Unlike the other replies, this swaps in a new pet object, so it is replaced in all three
    /// collections: display list, notifyMessage.items and mImmotaleDic.
    /// </summary>
    public void RefreshImmortalStar(ProtoImmortal.C1363_ImmortalStarRespMessage notify)
    {
        for (int i = 0; i < mImmortaleList.Count; i++)
        {
            if (mImmortaleList[i] != null && mImmortaleList[i].instanceId == notify.item.instanceId)
            {
                mImmortaleList[i] = notify.item;
            }
        }

        for (int i = 0; i < notifyMessage.items.Count; i++)
        {
            if (notifyMessage.items[i].instanceId == notify.item.instanceId)
            {
                notifyMessage.items[i] = notify.item;
            }
        }

        mImmotaleDic[notify.item.instanceId] = notify.item;

        // Pets consumed by the star-up are removed from the same three collections; the list is
        // not re-sorted and red points are not recomputed here.
        for (int i = 0; i < notify.consumeInstanceId.Count; i++)
        {
            ImmortalItem items = GetInst().mImmortaleList.Find(o => o.instanceId == notify.consumeInstanceId[i]);
            notifyMessage.items.Remove(items);
            mImmortaleList.Remove(items);
            mImmotaleDic.Remove(notify.consumeInstanceId[i]);
        }

        if (OnImmortalStarInvoke != null)
            OnImmortalStarInvoke();
    }

    /// <summary>
    /// 修改宠物状态：参战或者非参战
    /// </summary>
    public event SteinSimpleDele OnImmortalBattleInvoke;

    public void RefreshImmortalBattler(ProtoImmortal.C1364_ImmortalBattleRespMessage notify)
    {
        ImmortalItem items = GetInst().MImmortaleList.Find(o => o.instanceId == notify.instanceId);

        if (items == null)
            return;

        items.state = notify.state;

        GetInst().SetCurPets(items);

        // Every other pet in the list is set to state 0, so at most the replied pet keeps a
        // non-zero state; for those found in PetsIDList, the model keyed "{RoleId}_{instanceId}"
        // is removed through mInternalManager with 9.
        for (int i = 0; i < mImmortaleList.Count; i++)
        {
            if (mImmortaleList[i] != null && mImmortaleList[i].instanceId != notify.instanceId)
            {
                mImmortaleList[i].state = 0;
                if (RoleCharacter.GetInstance().CharacterModel.PetsIDList.ContainsKey(mImmortaleList[i].instanceId)) //改变脚底模型
                {
                    XBCharacterManager.GetInstance().mInternalManager.Remove(9, string.Format("{0}_{1}", RoleCharacter.GetInstance().CharacterModel.RoleId, mImmortaleList[i].instanceId));
                }
            }
        }

        if (OnImmortalBattleInvoke != null)
            OnImmortalBattleInvoke();
    }

    /// <summary>
    /// 重生返回
    /// </summary>
    public event SteinSimpleDele OnImmortalRebirthInvoke;

    public void RefreshImmortalRebirth(ProtoImmortal.C1366_ImmortalRebirthRespMessage notify)
    {
        // Copies the reply's fields onto the existing object and refills qualifiedItems in place
        // rather than replacing them, so every reference to this pet stays current.
        ImmortalItem item = GetInst().mImmortaleList.Find(o => o.instanceId == notify.instanceId);
        item.battleScore = notify.item.battleScore;
        item.upgradeItem = notify.item.upgradeItem;
        item.starItem = notify.item.starItem;
        item.qualifiedItems.Clear();
        item.qualifiedItems.AddRange(notify.item.qualifiedItems);
        item.washingItem = notify.item.washingItem;
        item.mana = notify.item.mana;
        item.upgradeItem = notify.item.upgradeItem;

        GetInst().SetCurPets(item);

        if (OnImmortalRebirthInvoke != null)
            OnImmortalRebirthInvoke();
    }

    /// <summary>
    /// 分解宠物
    /// </summary>
    public event SteinSimpleDele OnImmortalResolveInvoke;

    public void RefreshImmortalResolve(ProtoImmortal.C1368_ImmortalResolveRespMessage notify)
    {

        // Removes the resolved pet from notifyMessage.items, then rebuilds everything through
        // IntrenCompar, which also re-sorts and recomputes red points.
        ImmortalItem items = mImmortaleList.Find(o => o.instanceId == notify.instanceId);
        notifyMessage.items.Remove(items);

        IntrenCompar();

        // When no pets remain, the pets module is closed and OnImmortalResolveInvoke is not
        // raised.
        if (notifyMessage.items.Count < 1 || mImmortaleList.Count < 1)
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefinePets.MODULE_ID);
            return;
        }


        if (OnImmortalResolveInvoke != null)
            OnImmortalResolveInvoke();
    }

	#endregion

}

/// <summary>
/// Candidate washing result: special attribute type, new qualified items, mana and battle score;
/// PetsManager keeps these in mNewDic by string key.
/// </summary>
public class NewWashingItem
{
    public int specialType;//特殊属性类别
    public List<ImmortalQualifiedItem> newQualifiedItem = new List<ImmortalQualifiedItem>();
    public int mana;
    public int battleScore;
}
