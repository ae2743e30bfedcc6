/*
 * Keeps the client's cached partner data: partners, formation groups, active battle groups, bonds
 * and battle attributes. It also builds sorted views, lookups and red-point flags from that cache.
 * RefreshFellowList fills the cache from a full notify message, and the other Refresh/Update
 * handlers patch single partners or groups from server responses. Those handlers then recompute
 * partner states from battle-group slots, refresh red points and raise events so views can redraw.
 * The lazily created shared instance also reruns OnPointRefresh whenever the role's goods or
 * tokens change, because several red points depend on owned item counts.
 */
using ProtoBuf;
using ProtoCommon;
using ProtoGoods;
using ProtoGoodsCommon;
using ProtoPartner;
using ProtoPartnership;
using ProtoRelationship;
using Albenor.Commons.Network;
using System;
using System.Collections.Generic;
using UnityEngine;

public class FellowManager
{
  //------------------------------------------------------------------------------
  //-- LOCAL DATA
  //------------------------------------------------------------------------------
  static private FellowManager fellowManager = null;
  /// <summary>
  /// Read by GetTravelAwardAddPercent for its quality, tribe and recommend scores. Nothing in this
  /// class assigns it, so it has to be set from outside before that call.
  /// </summary>
  public PartnershipProbabilityItem mAbility = null;
  public C1862_PartnerTribePrestigeAddNotifyMessage mMsg1862 = null;

  public IntPairItem mHeartUp = null;
  /// <summary>
  /// Limit on selectable battle groups, taken from the notify message. IsGroupCanSelect compares
  /// the count of unlocked groups against it.
  /// </summary>
  public int mBattleGroupMax = 0;
  /// <summary>
  /// Set by SetCurFellow and by RefreshFellowActiveInfo, which stores the looked-up partner even
  /// when that lookup returned null. GetFellowRoleAttrInfo reads it without a null check.
  /// </summary>
  private PartnerBaseItem mCurFellow = null;
  /// <summary>
  /// Stays null until RefreshBookList stores the server's list. RequestBookList sends its request
  /// only while this is null.
  /// </summary>
  public List<GoodsBaseItem> mAllBookList = null;
  //--------------------------------------------------------------------------------------------
  //-- Event
  //--------------------------------------------------------------------------------------------
  public event SteinSimpleDele OnFellowReborn;
  /// <summary>
  /// Raised after activation, upgrade, star rise, rebirth and battle-group changes.
  /// </summary>
  public event SteinSimpleDele OnActiveChangeInvoke;
  /// <summary>
  /// Raised only by the activation and battle-group handlers.
  /// </summary>
  public event SteinSimpleDele OnGroupTabInvoke;
  /// <summary>
  /// Raised after a skill is studied, and after ForgetSkill clears a slot it found.
  /// </summary>
  public event SteinSimpleDele OnSkillStudyInvoke;

  #region PlayerData

  public List<PartnerBaseItem> mFellowList = new List<PartnerBaseItem>(); //战团成员列表
  public List<PartnerGroupItem> mGroups = new List<PartnerGroupItem>(); //战阵初始格子基础信息列表
  public List<PartnerBattleGroupItem> mBattleGroups = new List<PartnerBattleGroupItem>(); //激活的战阵阵法列表
  public List<AttriTypeValueItem> mAttris = new List<AttriTypeValueItem>(); //战阵加成属性列表
  public List<AttriTypeValueWithChangedItem> mAttris2 = new List<AttriTypeValueWithChangedItem>(); //战阵加成属性列表
  public List<PartnerBondItem> mBonds = new List<PartnerBondItem>(); //战阵羁绊列表

  /// <summary>
  /// Reused buffers returned by the two attribute getters. Each call clears and refills the
  /// matching one, so a list a caller kept from an earlier call changes under it.
  /// </summary>
  private List<FellowAttrInfo> mAttrList = new List<FellowAttrInfo>();
  private List<FellowAttrInfo> mRoleAttrList = new List<FellowAttrInfo>();
  #endregion

  //------------------------------------------------------------------------------
  //-- CONSTRUCTION
  //------------------------------------------------------------------------------
  public FellowManager()
  {

  }

  /// <summary>
  /// Creates the instance on first call and subscribes it to the role's goods-and-token event at
  /// that moment. The subscription therefore happens only once.
  /// </summary>
  public static FellowManager GetInst()
  {
    if (fellowManager == null)
    {
      fellowManager = new FellowManager();
      RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += fellowManager.OnGoodsAndTockenUpdateInvoke;
    }
    return fellowManager;
  }

  /// <summary>
  /// Takes the message's lists by reference rather than copying them. Later in-place edits to
  /// cached items therefore change the message's objects too.
  /// </summary>
  public void RefreshFellowList(C0730_PartnerBaseNotifyMessage pMsg)
  {
    mFellowList = pMsg.baseItems;
    mGroups = pMsg.groupItems;
    mBattleGroups = pMsg.battleItems;
    mAttris = pMsg.battleAttrItems;
    mAttris2 = pMsg.battleBondAttrItems;
    mBonds = pMsg.bondItems;
    mBattleGroupMax = pMsg.maxSelect;

    // Recomputes each group's and point's playLock against the current role level before the red
    // points are evaluated.
    UpdateGroupLock(mGroups);

    OnPointRefresh();

    UpdateBattleRedPoint();

    // For server protocol versions above 11 the server's select flags and maximum are kept. For
    // older versions every battle group is forced selected and the maximum becomes 2.
    // UpdateBattleRedPoint has already run by then, so it saw the server's select flags.
    if (GameMainRoleEnterManager.GetInstance().mServerProtoVersion > 11)
      return;
    for (int i = 0; i < mBattleGroups.Count; ++i)
    {
      mBattleGroups[i].select = true;
    }
    mBattleGroupMax = 2;
  }

  /// <summary>
  /// Empties the cached lists in place. mCurFellow, mAllBookList, mAbility and mBattleGroupMax keep
  /// their values.
  /// </summary>
  public void Clear()
  {
    mMsg1862 = null;

    mFellowList.Clear();
    mGroups.Clear();
    mBattleGroups.Clear();
    mAttris.Clear();
    mAttris2.Clear();
    mBonds.Clear();
  }

  public PartnerBaseItem GetCurFellow()
  {
    return mCurFellow;
  }

  public void SetCurFellow(PartnerBaseItem pItem)
  {
    mCurFellow = pItem;
  }

  /// <summary>
  /// Linear search that returns the first partner with this id, or null when none matches.
  /// </summary>
  public PartnerBaseItem GetFellow(int id)
  {
    for (int i = 0; i < mFellowList.Count; ++i)
    {
      if (mFellowList[i].partnerId == id)
      {
        return mFellowList[i];
      }
    }
    return null;
  }

  /// <summary>
  /// Returns a new list, so sorting it leaves mFellowList's order alone. The partner objects
  /// themselves are shared.
  /// </summary>
  public List<PartnerBaseItem> GetOrderActiveFellowList()
  {
    List<PartnerBaseItem> tmpList = new List<PartnerBaseItem>();
    tmpList.Clear();
    tmpList.AddRange(mFellowList.FindAll(o => o.active));
    tmpList.Sort(compareFellowByFightScore);
    return tmpList;
  }

  /// <summary>
  /// Ranks in order: CheerLeader state, then cheer-list membership, then higher battleScore, then
  /// higher quality, then lower partnerId. The cheer-list rule only wins against a partner whose
  /// state is 0. If the other state is nonzero and not CheerLeader, the comparison falls to
  /// battleScore. Example: scores 500 vs 300 puts 500 first. Equal scores with quality 4 vs 3 puts
  /// quality 4 first.
  /// </summary>
  int compareFellowByFightScore(PartnerBaseItem pItem, PartnerBaseItem pItem1)
  {
    //排序策略：出战英雄>助战中英雄>战力>品质>HeroID
    if (pItem.state == (int)RoleState.CheerLeader && pItem1.state != (int)RoleState.CheerLeader)
    {
      return -1;
    }
    else if (pItem1.state == (int)RoleState.CheerLeader && pItem.state != (int)RoleState.CheerLeader)
    {
      return 1;
    }
    else if (IsInCheerList(pItem.partnerId) && pItem1.state == 0)
    {
      return -1;
    }
    else if (IsInCheerList(pItem1.partnerId) && pItem.state == 0)
    {
      return 1;
    }
    else if (pItem.battleScore > pItem1.battleScore)
    {
      return -1;
    }
    else if (pItem.battleScore < pItem1.battleScore)
    {
      return 1;
    }
    else if (pItem.quality > pItem1.quality)
    {
      return -1;
    }
    else if (pItem.quality < pItem1.quality)
    {
      return 1;
    }
    else if (pItem.partnerId < pItem1.partnerId)
    {
      return -1;
    }
    else if (pItem.partnerId > pItem1.partnerId)
    {
      return 1;
    }
    else
    {
      return 0;
    }
  }

  /// <summary>
  /// Puts active partners before inactive ones. Within the same activity it sorts by ascending
  /// index, then ascending partnerId. Example: two active partners with index 2 and 1 come out as
  /// the index 1 one first.
  /// </summary>
  int compareFellow(PartnerBaseItem pItem, PartnerBaseItem pItem1)
  {
    if (pItem.active && pItem1.active)
    {
      if (pItem.index < pItem1.index)
      {
        return -1;
      }
      else if (pItem.index > pItem1.index)
      {
        return 1;
      }
      else if (pItem.partnerId < pItem1.partnerId)
      {
        return -1;
      }
      else if (pItem.partnerId > pItem1.partnerId)
      {
        return 1;
      }
      else
      {
        return 0;
      }
    }
    else if (!pItem.active && !pItem1.active)
    {
      if (pItem.index < pItem1.index)
      {
        return -1;
      }
      else if (pItem.index > pItem1.index)
      {
        return 1;
      }
      else if (pItem.partnerId < pItem1.partnerId)
      {
        return -1;
      }
      else if (pItem.partnerId > pItem1.partnerId)
      {
        return 1;
      }
      else
      {
        return 0;
      }
    }
    else if (pItem.active && !pItem1.active)
    {
      return -1;
    }
    else if (pItem1.active && !pItem.active)
    {
      return 1;
    }
    else if (pItem.partnerId < pItem1.partnerId)
    {
      return -1;
    }
    else if (pItem.partnerId > pItem1.partnerId)
    {
      return 1;
    }
    else
    {
      return 0;
    }
  }

  /// <summary>
  /// Sorts every partner, active or not, with compareFellow into a fresh list.
  /// </summary>
  public List<PartnerBaseItem> GetOrderFellowList()
  {
    List<PartnerBaseItem> tmpList = new List<PartnerBaseItem>();
    tmpList.Clear();
    tmpList.AddRange(mFellowList);

    tmpList.Sort(compareFellow);

    return tmpList;
  }

  /// <summary>
  /// Builds the list in five passes over mFellowList. The first three passes keep mFellowList order
  /// without sorting. Inactive partners that cannot be activated and are not forceShow are left out
  /// entirely.
  /// </summary>
  public List<PartnerBaseItem> GetFellowShowList()
  {
    //排序策略：可激活的未激活成员>出战成员>助战成员>其余已激活成员（按索引排序）>强制显示的未激活成员（按索引排序）
    List<PartnerBaseItem> tmpList = new List<PartnerBaseItem>();
    tmpList.Clear();

    int cnt = mFellowList.Count;
    for (int i = 0; i < cnt; ++i)
    {
      PartnerBaseItem pItem = mFellowList[i];
      if (pItem.active)
      {
        continue;
      }
      // Despite its name, islock is true when the owned count of the activation item reaches the
      // required num. Example: owning 30 of a required 30 counts, so the partner is added here.
      bool islock = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(
        pItem.activeGoods.item.commonItem.goodsId, false, false) >= pItem.activeGoods.num;
      if (islock)
      {
        tmpList.Add(pItem);
      }
    }

    for (int i = 0; i < cnt; ++i)
    {
      PartnerBaseItem pItem = mFellowList[i];
      if (!pItem.active)
      {
        continue;
      }

      if (pItem.state == (int)RoleState.CheerLeader)
      {
        tmpList.Add(pItem);
      }
    }

    for (int i = 0; i < cnt; ++i)
    {
      PartnerBaseItem pItem = mFellowList[i];
      if (!pItem.active)
      {
        continue;
      }

      if (IsInCheerList(pItem.partnerId))
      {
        tmpList.Add(pItem);
      }
    }

    // Collects active partners that are neither CheerLeader nor in a cheer slot. Since all are
    // active, compareFellow orders them by index and then id.
    List<PartnerBaseItem> activeList = new List<PartnerBaseItem>();
    for (int i = 0; i < cnt; ++i)
    {
      PartnerBaseItem pItem = mFellowList[i];
      if (pItem.state == (int)RoleState.CheerLeader || IsInCheerList(pItem.partnerId))
      {
        continue;
      }

      if (pItem.active)
      {
        activeList.Add(pItem);
      }

    }
    if (activeList.Count > 0)
    {
      activeList.Sort(compareFellow);
      tmpList.AddRange(activeList);
    }

    // The same buffer is reused for forceShow partners that still lack activation materials.
    activeList.Clear();
    for (int i = 0; i < cnt; ++i)
    {
      PartnerBaseItem pItem = mFellowList[i];
      if (pItem.active)
      {
        continue;
      }

      bool islock = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(
        pItem.activeGoods.item.commonItem.goodsId, false, false) >= pItem.activeGoods.num;
      if (pItem.forceShow && !islock)
      {
        activeList.Add(pItem);
      }
    }

    if (activeList.Count > 0)
    {
      activeList.Sort(compareFellow);
      tmpList.AddRange(activeList);
    }

    return tmpList;
  }

  /// <summary>
  /// Gathers the bonds of this battle group and recomputes activeNum on the shared mBonds items in
  /// place. activeNum counts bond members that exist and are active. Example: 3 members with 2
  /// active gives 2, and all 3 active gives 999 so the bond sorts first.
  /// </summary>
  public List<PartnerBondItem> GetBondList(PartnerBattleGroupItem battleGroup)
  {
    List<PartnerBondItem> bonds = new List<PartnerBondItem>();
    for (int i = 0; i < mBonds.Count; ++i)
    {
      PartnerBondItem bond = mBonds[i];
      if (bond.groupId != battleGroup.groupId)
        continue;

      bond.activeNum = 0;
      for (int j = 0; j < bond.partnerIds.Count; ++j)
      {
        int fellowID = bond.partnerIds[j];
        PartnerBaseItem fellow = GetFellow(fellowID);
        if (fellow != null && fellow.active)
          bond.activeNum++;
      }

      if (bond.activeNum >= bond.partnerIds.Count)
        bond.activeNum = 999;    //激活羁绊排序最高

      bonds.Add(bond);
    }

    // Sorts by activeNum descending. List.Sort is not stable, so bonds with equal counts have no
    // fixed order.
    bonds.Sort(CompareBond);

    return bonds;
  }

  int CompareBond(PartnerBondItem a, PartnerBondItem b)
  {
    if (a.activeNum > b.activeNum)
    {
      return -1;
    }
    else if (a.activeNum < b.activeNum)
    {
      return 1;
    }
    else
    {
      return 0;
    }
  }

  /// <summary>
  /// Counts groups whose level the role has reached and returns true as soon as that count exceeds
  /// mBattleGroupMax. Example: with a maximum of 2, the third unlocked group returns true. With a
  /// maximum of 0, any unlocked group does.
  /// </summary>
  public bool IsGroupCanSelect()
  {
    int cnt = 0;
    for (int i = 0; i < mGroups.Count; ++i)
    {
      if (mGroups[i].level <= RoleCharacter.GetInstance().Level)
      {
        cnt++;
      }
      if (cnt > mBattleGroupMax)
      {
        return true;
      }
    }
    return false;
  }

  public PartnerGroupItem GetGroup(int groupID)
  {
    for (int i = 0; i < mGroups.Count; ++i)
    {
      if (mGroups[i].groupId == groupID)
      {
        return mGroups[i];
      }
    }
    return null;
  }

  public PartnerBattleGroupItem GetBattleGroup(int groupID)
  {
    for (int i = 0; i < mBattleGroups.Count; ++i)
    {
      if (mBattleGroups[i].groupId == groupID)
      {
        return mBattleGroups[i];
      }
    }
    return null;
  }

  /// <summary>
  /// Returns the partner in the group's first slot, or 0 when the group or its slots are missing.
  /// </summary>
  public int GetGroupFightID(PartnerBattleGroupItem group)
  {
    if (group == null || group.battleInfoItem == null || group.battleInfoItem.Count <= 0)
    {
      return 0;
    }
    return group.battleInfoItem[0].partnerId;
  }

  /// <summary>
  /// Returns the matching group's select flag. A group that is not cached counts as not active.
  /// </summary>
  public bool IsBattleGroupActive(int groupID)
  {
    if (mBattleGroups == null || mBattleGroups.Count <= 0)
    {
      return false;
    }
    for (int i = 0; i < mBattleGroups.Count; ++i)
    {
      if (mBattleGroups[i].groupId == groupID)
      {
        return mBattleGroups[i].select;
      }
    }
    return false;
  }

  /// <summary>
  /// Silently ignores group ids that are not cached.
  /// </summary>
  public void UpdateGroupBattleScore(int groupID, int score)
  {
    PartnerBattleGroupItem battleGroup = GetBattleGroup(groupID);
    if (battleGroup == null)
    {
      return;
    }
    battleGroup.battleScore = score;
  }

  /// <summary>
  /// Matches only slots with nonzero indexId, in any battle group whether selected or not. The slot
  /// with indexId 0 is excluded, unlike in IsInBattleGroup.
  /// </summary>
  public bool IsInCheerList(int id)
  {
    if (mBattleGroups == null || mBattleGroups.Count <= 0)
    {
      return false;
    }
    for (int i = 0; i < mBattleGroups.Count; ++i)
    {
      PartnerBattleGroupItem battleGroup = mBattleGroups[i];
      for (int j = 0; j < battleGroup.battleInfoItem.Count; ++j)
      {
        PartnerBattleInfoItem battleInfo = battleGroup.battleInfoItem[j];
        if (battleInfo.indexId != 0 && battleInfo.partnerId == id)
        {
          return true;
        }
      }
    }
    return false;
  }

  /// <summary>
  /// Matches any slot, including indexId 0, across all cached battle groups.
  /// </summary>
  public bool IsInBattleGroup(int partnerID)
  {
    if (mBattleGroups == null || mBattleGroups.Count <= 0)
    {
      return false;
    }
    for (int i = 0; i < mBattleGroups.Count; ++i)
    {
      PartnerBattleGroupItem battleGroup = mBattleGroups[i];
      for (int j = 0; j < battleGroup.battleInfoItem.Count; ++j)
      {
        PartnerBattleInfoItem battleInfo = battleGroup.battleInfoItem[j];
        if (battleInfo.partnerId == partnerID)
        {
          return true;
        }
      }
    }
    return false;
  }

  public bool IsInBattleGroup(PartnerBattleGroupItem battleGroup, int partnerID)
  {
    if (battleGroup == null || battleGroup.battleInfoItem == null)
    {
      return false;
    }

    for (int j = 0; j < battleGroup.battleInfoItem.Count; ++j)
    {
      PartnerBattleInfoItem battleInfo = battleGroup.battleInfoItem[j];
      if (battleInfo.partnerId == partnerID)
      {
        return true;
      }
    }

    return false;
  }

  /// <summary>
  /// Patches the cached partner in place and copies the skill list into its existing list. Nothing
  /// happens, and no event fires, if the partner is not cached.
  /// </summary>
  public void RefreshFellowReborn(C0746_PartnerRebirthAffirmRespMessage pMsg)
  {
    PartnerBaseItem pBase = GetFellow(pMsg.partnerItem.partnerId);
    if (pBase == null)
    {
      return;
    }

    pBase.battleScore = pMsg.partnerItem.battleScore;
    pBase.starItem = pMsg.partnerItem.starItem;
    pBase.upgradeItem = pMsg.partnerItem.upgradeItem;
    pBase.state = pMsg.partnerItem.state;

    pBase.skillItems.Clear();
    pBase.skillItems.AddRange(pMsg.partnerItem.skillItems);

    if (OnActiveChangeInvoke != null)
    {
      OnActiveChangeInvoke();
    }
    if (OnFellowReborn != null)
    {
      OnFellowReborn();
    }
  }

  /// <summary>
  /// Marks the partner active and sets its upgradeLevel to 1. Red points are recomputed after this,
  /// so the activation red point stops counting it. The attribute lists are replaced even when the
  /// partner is not found.
  /// </summary>
  public void RefreshFellowActiveInfo(C0731_PartnerActiveRespMessage pMsg)
  {
    PartnerBaseItem pBase = GetFellow(pMsg.partnerId);
    if (pBase != null)
    {
      pBase.active = true;
      pBase.battleScore = pMsg.battleScore;
      pBase.upgradeItem.upgradeLevel = 1;
      pBase.state = pMsg.state;
    }

    mCurFellow = pBase;

    mAttris = pMsg.battleAttrItems;
    mAttris2 = pMsg.battleBondAttrItems;
    OnPointRefresh();
    UpdateBattleRedPoint();
    if (OnActiveChangeInvoke != null)
    {
      OnActiveChangeInvoke();
    }
    if (OnGroupTabInvoke != null)
    {
      OnGroupTabInvoke();
    }
  }

  /// <summary>
  /// Events and red-point refresh run only when the partner is cached.
  /// </summary>
  public void RefreshFellowUpgradeInfo(C0732_PartnerUpgradeRespMessage pMsg)
  {
    PartnerBaseItem pBase = GetFellow(pMsg.partnerId);
    if (pBase != null)
    {
      pBase.battleScore = pMsg.battleScore;
      pBase.upgradeItem = pMsg.upgradeItem;
      OnPointRefresh();
      if (OnActiveChangeInvoke != null)
      {
        OnActiveChangeInvoke();
      }
    }
  }

  /// <summary>
  /// Replaces star and upgrade data together, since both come back in the star-rise response.
  /// </summary>
  public void RefreshFellowStar(C0733_PartnerRisingStarRespMessage pMsg)
  {
    PartnerBaseItem pBase = GetFellow(pMsg.partnerId);
    if (pBase != null)
    {
      pBase.battleScore = pMsg.battleScore;
      pBase.starItem = pMsg.starItem;
      pBase.upgradeItem = pMsg.upgradeItem;
      OnPointRefresh();
      if (OnActiveChangeInvoke != null)
      {
        OnActiveChangeInvoke();
      }
    }
  }

  /// <summary>
  /// First resets each cached group: select false, battleScore 0 and every slot's partnerId
  /// cleared. Then it replaces that group with the message item of the same groupId. Groups missing
  /// from the message stay reset, and message groups not already cached are not added.
  /// </summary>
  public void UpdateFellowBattleActive(C0734_PartnerBattleGroupSelectRespMessage msg)
  {
    List<PartnerBattleGroupItem> battleGroupItemList = msg.battleGroupItem;
    for (int i = 0; i < mBattleGroups.Count; ++i)
    {
      mBattleGroups[i].select = false;
      mBattleGroups[i].battleScore = 0;
      for (int j = 0; j < mBattleGroups[i].battleInfoItem.Count; ++j)
      {
        mBattleGroups[i].battleInfoItem[j].partnerId = 0;
      }
      for (int j = 0; j < battleGroupItemList.Count; ++j)
      {
        if (mBattleGroups[i].groupId == battleGroupItemList[j].groupId)
        {
          mBattleGroups[i] = battleGroupItemList[j];
          break;
        }
      }
    }

    // Recomputes state only for active partners, from the new slot assignments. Inactive partners
    // keep their old state.
    for (int i = 0; i < mFellowList.Count; ++i)
    {
      if (!mFellowList[i].active)
      {
        continue;
      }
      mFellowList[i].state = GetFellowState(mFellowList[i].partnerId);
    }
    mAttris.Clear();
    mAttris = msg.battleAttrItems;
    mAttris2.Clear();
    mAttris2 = msg.battleBondAttrItems;

    UpdateBattleRedPoint();
    if (OnActiveChangeInvoke != null)
    {
      OnActiveChangeInvoke();
    }
    if (OnGroupTabInvoke != null)
    {
      OnGroupTabInvoke();
    }
  }

  /// <summary>
  /// Replaces the one matching group and forces it selected. If no group matches, nothing is
  /// replaced, but states, attributes and red points are still refreshed.
  /// </summary>
  public void UpdateFellowBattle(C0737_PartnerBattleRespMessage pMsg)
  {
    for (int i = 0; i < mBattleGroups.Count; ++i)
    {
      if (mBattleGroups[i].groupId == pMsg.battleGroupItem.groupId)
      {
        mBattleGroups[i] = pMsg.battleGroupItem;
        mBattleGroups[i].select = true;
        break;
      }
    }

    for (int i = 0; i < mFellowList.Count; ++i)
    {
      if (!mFellowList[i].active)
      {
        continue;
      }
      mFellowList[i].state = GetFellowState(mFellowList[i].partnerId);
    }
    mAttris.Clear();
    mAttris = pMsg.battleAttrItems;
    mAttris2.Clear();
    mAttris2 = pMsg.battleBondAttrItems;

    UpdateBattleRedPoint();
    if (OnActiveChangeInvoke != null)
    {
      OnActiveChangeInvoke();
    }
    if (OnGroupTabInvoke != null)
    {
      OnGroupTabInvoke();
    }
  }

  /// <summary>
  /// Returns 1 when the partner sits in a slot with indexId 0 and 2 for any other slot, using the
  /// first match in group order. It returns 0 when the partner is in no slot.
  /// </summary>
  public int GetFellowState(int partnerID)
  {
    if (mBattleGroups == null || mBattleGroups.Count <= 0)
    {
      return 0;
    }
    for (int i = 0; i < mBattleGroups.Count; ++i)
    {
      PartnerBattleGroupItem battleGroup = mBattleGroups[i];
      for (int j = 0; j < battleGroup.battleInfoItem.Count; ++j)
      {
        PartnerBattleInfoItem battleInfo = battleGroup.battleInfoItem[j];
        if (battleInfo.partnerId == partnerID)
        {
          return battleInfo.indexId == 0 ? 1 : 2;
        }
      }
    }
    return 0;
  }

  /// <summary>
  /// Clears red point 71 first. It then sets the point to IsFreeFellow() for the first selected
  /// group that has an open, empty slot, and stops there. Slot j is checked against the group's
  /// point j for the level requirement.
  /// </summary>
  public void UpdateBattleRedPoint()
  {
    RedPointSystem.GetInstance().OnRedPointNomrmalChange(
      71, false);

    if (mBattleGroups == null || mBattleGroups.Count <= 0)
    {
      return;
    }

    for (int i = 0; i < mBattleGroups.Count; ++i)
    {
      PartnerBattleGroupItem battleGroup = mBattleGroups[i];
      //战阵红点要在groupitem select后，再判断角色等级
      if (!battleGroup.select)
      {
        continue;
      }

      for (int j = 0; j < battleGroup.battleInfoItem.Count; ++j)
      {
        PartnerBattleInfoItem battleInfo = battleGroup.battleInfoItem[j];
        if (IsOpenInGroup(battleGroup.groupId, j) && battleInfo.partnerId <= 0)
        {
          RedPointSystem.GetInstance().OnRedPointNomrmalChange(
            71,
            IsFreeFellow());
          return;
        }
      }
    }
  }

  /// <summary>
  /// Both the group level and the point level must be at or below the role level. Example: role 30,
  /// group 20, point 35 returns false. An index past pointItems also returns false.
  /// </summary>
  public bool IsOpenInGroup(int groupID, int index)
  {
    PartnerGroupItem groupItem = GetGroup(groupID);
    if (groupItem.level > RoleCharacter.GetInstance().Level)
    {
      return false;
    }
    if (index >= groupItem.pointItems.Count)
    {
      return false;
    }
    PartnerGroupPointItem pointItem = groupItem.pointItems[index];
    if (pointItem.level > RoleCharacter.GetInstance().Level)
    {
      return false;
    }
    return true;
  }

  /// <summary>
  /// True when some active partner has state 0 or below and is not in a cheer slot, meaning it
  /// could fill an empty slot.
  /// </summary>
  public bool IsFreeFellow()
  {

    for (int i = 0; i < mFellowList.Count; ++i)
    {
      if (!mFellowList[i].active || mFellowList[i].state > 0 || IsInCheerList(mFellowList[i].partnerId))
      {
        continue;
      }
      return true;
    }
    return false;
  }

  /// <summary>
  /// Updates only the first partner whose relationship id matches. Partners without relationship
  /// data are skipped.
  /// </summary>
  public void UpdateRelationValue(int relationID, int value)
  {
    for (int i = 0; i < mFellowList.Count; ++i)
    {
      PartnerBaseItem fellow = mFellowList[i];
      if (fellow.relationshipItem == null)
      {
        continue;
      }
      if (fellow.relationshipItem.id == relationID)
      {
        fellow.relationshipItem.shipValue = value;
        break;
      }
    }
  }

  /// <summary>
  /// Lists the current partner's attributes with add set to 0. Unless isBasic is set or showBreak
  /// is on, it also fills the next-level gain. Example: value 100 with next 130 gives add 30. Types
  /// that appear only in the next level are appended with value 0 and add equal to the full next
  /// value.
  /// </summary>
  public List<FellowAttrInfo> GetFellowRoleAttrInfo(bool isBasic = false)
  {
    PartnerBaseItem fellow = GetCurFellow();
    mAttrList.Clear();

    for (int i = 0; i < fellow.upgradeItem.attrItem.Count; ++i)
    {
      FellowAttrInfo attrInfo = new FellowAttrInfo();
      attrInfo.type = fellow.upgradeItem.attrItem[i].attriType;
      attrInfo.value = fellow.upgradeItem.attrItem[i].attriValue;
      attrInfo.add = 0;

      mAttrList.Add(attrInfo);
    }

    if (isBasic)
    {
      return mAttrList;
    }

    if (!fellow.upgradeItem.showBreak)
    {
      for (int i = 0; i < fellow.upgradeItem.nextAttrItem.Count; ++i)
      {
        FellowAttrInfo attrInfo = mAttrList.Find(
          (o) => { return o.type == fellow.upgradeItem.nextAttrItem[i].attriType; });
        if (attrInfo != null)
        {
          attrInfo.add = fellow.upgradeItem.nextAttrItem[i].attriValue - attrInfo.value;
        }
        else
        {
          attrInfo = new FellowAttrInfo();
          attrInfo.type = fellow.upgradeItem.nextAttrItem[i].attriType;
          attrInfo.value = 0;
          attrInfo.add = fellow.upgradeItem.nextAttrItem[i].attriValue;

          mAttrList.Add(attrInfo);
        }
      }
    }

    return mAttrList;
  }

  /// <summary>
  /// Same procedure as GetFellowRoleAttrInfo, but it uses the given partner's expedition attributes
  /// and fills mRoleAttrList.
  /// </summary>
  public List<FellowAttrInfo> GetFellowAttrInfo(PartnerBaseItem fellow, bool isBasic = false)
  {
    mRoleAttrList.Clear();

    for (int i = 0; i < fellow.upgradeItem.expeditionAttrItems.Count; ++i)
    {
      FellowAttrInfo attrInfo = new FellowAttrInfo();
      attrInfo.type = fellow.upgradeItem.expeditionAttrItems[i].attriType;
      attrInfo.value = fellow.upgradeItem.expeditionAttrItems[i].attriValue;
      attrInfo.add = 0;

      mRoleAttrList.Add(attrInfo);
    }

    if (isBasic)
    {
      return mRoleAttrList;
    }

    if (!fellow.upgradeItem.showBreak)
    {
      for (int i = 0; i < fellow.upgradeItem.expeditionNextAttrItem2.Count; ++i)
      {
        FellowAttrInfo attrInfo = mRoleAttrList.Find(
          (o) => { return o.type == fellow.upgradeItem.expeditionNextAttrItem2[i].attriType; });
        if (attrInfo != null)
        {
          attrInfo.add = fellow.upgradeItem.expeditionNextAttrItem2[i].attriValue - attrInfo.value;
        }
        else
        {
          attrInfo = new FellowAttrInfo();
          attrInfo.type = fellow.upgradeItem.expeditionNextAttrItem2[i].attriType;
          attrInfo.value = 0;
          attrInfo.add = fellow.upgradeItem.expeditionNextAttrItem2[i].attriValue;

          mRoleAttrList.Add(attrInfo);
        }
      }
    }
    return mRoleAttrList;
  }

  private void OnGoodsAndTockenUpdateInvoke()
  {
    OnPointRefresh();
  }

  /// <summary>
  /// Sets two red points. Point 45 is on when any inactive partner has enough of its activation
  /// item. Point 26 considers only active partners that are deployed, meaning state above 0 or in a
  /// cheer slot.
  /// </summary>
  public void OnPointRefresh()
  {
    bool canForge = false;

    for (int i = 0; i < mFellowList.Count; ++i)
    {
      if (!mFellowList[i].active && mFellowList[i].activeGoods != null &&
        mFellowList[i].activeGoods.item != null)
      {
        int itemNum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mFellowList[i].activeGoods.item.commonItem.goodsId, false, false);

        if (itemNum >= mFellowList[i].activeGoods.num)
        {
          canForge = true;
          break;
        }
      }
    }
    RedPointSystem.GetInstance().OnRedPointNomrmalChange(
      45, canForge);

    bool flag = false;
    if (!flag)
    {
      for (int i = 0; i < mFellowList.Count; ++i)
      {
        if (!mFellowList[i].active)
        {
          continue;
        }

        if (mFellowList[i].state <= 0 && !IsInCheerList(mFellowList[i].partnerId))
        {
          continue;
        }

        if (mFellowList[i].upgradeItem == null)
        {
          continue;
        }
        // Before a break, the upgrade counts when the item is owned in full or can be composed.
        // Example: need 10, own 4, so lack is 6. Gold must cover mMixFee, and consume.mTotalNum
        // must be strictly above 6, so a total of exactly 6 does not count.
        if (!mFellowList[i].upgradeItem.showBreak && mFellowList[i].upgradeItem.goods != null)
        {
          int itemID = mFellowList[i].upgradeItem.goods.item.commonItem.goodsId;
          int ownerNum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(itemID, false, false);

          if (ownerNum >= mFellowList[i].upgradeItem.goods.num)
          {
            flag = true;
            break;
          }

          List<GoodsMixFormulaItem> formulaList = OutfitDataManager.GetInstance().GetFormulaListByProductID(itemID);
          if (formulaList == null || formulaList.Count <= 0)
          {
            continue;
          }
          int lackNum = mFellowList[i].upgradeItem.goods.num - ownerNum;
          MixConsume consume = OutfitDataManager.GetInstance().GetComposeConsumeByFormula(formulaList, lackNum);

          if (consume == null)
          {
            continue;
          }

          if (RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(TokenTypeEnum.Gold) < consume.mMixFee)
          {
            continue;
          }

          if (consume.mTotalNum > lackNum)
          {
            flag = true;
            break;
          }
        }
        else if (mFellowList[i].upgradeItem.showBreak && mFellowList[i].starItem.goods != null &&
          mFellowList[i].starItem.goods.Count > 0)
        {
          bool can = true;
          for (int j = 0; j < mFellowList[i].starItem.goods.Count; ++j)
          {
            int itemNum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(
              mFellowList[i].starItem.goods[j].item.commonItem.goodsId, false, false);

            if (itemNum < mFellowList[i].starItem.goods[j].num)
            {
              can = false;
              break;
            }
          }

          if (can)
          {
            flag = true;
            break;
          }
        }
      }
    }

    RedPointSystem.GetInstance().OnRedPointNomrmalChange(
      26, flag);
  }

  /// <summary>
  /// Sends the request only while the book list has not been received.
  /// </summary>
  public void RequestBookList()
  {
    if (mAllBookList == null)
    {
      C0749_PartnerStudySkillBookReqMessage msg = new C0749_PartnerStudySkillBookReqMessage();
      Notification notification = GameServerHelper.GetInstance().GetMessage(749);
      notification.SetData(msg);
      GameServerHelper.GetInstance().SendMessage(notification);
    }
  }

  public void RefreshBookList(C0749_PartnerStudySkillBookRespMessage pMsg)
  {
    mAllBookList = pMsg.skillBookItems;
  }

  public void RefreshStudySkill(C0748_PartnerStudySkillRespMessage pMsg)
  {
    PartnerBaseItem pBase = GetFellow(pMsg.partnerId);
    if (pBase != null)
    {
      pBase.battleScore = pMsg.battleScore;
      pBase.skillItems.Clear();
      pBase.skillItems.AddRange(pMsg.skillItems);

      if (OnSkillStudyInvoke != null)
      {
        OnSkillStudyInvoke();
      }
    }
  }

  /// <summary>
  /// Replaces the skill slot with the same indexId and raises no event. The battle score is updated
  /// even when no slot matches.
  /// </summary>
  public void UpdateSkill(int id, PartnerSkillItem skill, int battleScore)
  {
    PartnerBaseItem pBase = GetFellow(id);
    if (pBase == null)
    {
      return;
    }

    pBase.battleScore = battleScore;

    for (int i = 0; i < pBase.skillItems.Count; ++i)
    {
      if (pBase.skillItems[i].indexId == skill.indexId)
      {
        pBase.skillItems[i] = skill;
        break;
      }
    }
  }

  /// <summary>
  /// Keeps the slot but zeroes its skill, icon and level. The event fires only when the slot was
  /// found.
  /// </summary>
  public void ForgetSkill(int id, int indexID, int battleScore)
  {
    PartnerBaseItem pBase = GetFellow(id);
    if (pBase == null)
    {
      return;
    }
    pBase.battleScore = battleScore;

    for (int i = 0; i < pBase.skillItems.Count; ++i)
    {
      if (pBase.skillItems[i].indexId == indexID)
      {
        pBase.skillItems[i].skillId = 0;
        pBase.skillItems[i].iconId = 0;
        pBase.skillItems[i].level = 0;
        if (OnSkillStudyInvoke != null)
        {
          OnSkillStudyInvoke();
        }
        break;
      }
    }
  }

  public PartnerSkillItem GetSkill(PartnerBaseItem fellow, int indexID)
  {
    if (fellow == null)
    {
      return null;
    }
    for (int i = 0; i < fellow.skillItems.Count; ++i)
    {
      if (fellow.skillItems[i].indexId == indexID)
      {
        return fellow.skillItems[i];
      }
    }
    return null;
  }

  /// <summary>
  /// Only active partners are reset. The sort done by GetOrderActiveFellowList has no effect here.
  /// </summary>
  public void ResetTravelState()
  {
    List<PartnerBaseItem> fellow = GetOrderActiveFellowList();
    for (int i = 0; i < fellow.Count; ++i)
    {
      fellow[i].travel = false;
    }
  }

  /// <summary>
  /// Requires the partner, mAbility, a quality entry for its quality and a nonzero taskScore. The
  /// score is quality score + level × levelScore, plus tribeScore for a matching tribe, plus
  /// recommendScore for each matching entry in recommends, so duplicates count again. Example: 20 +
  /// 10×2 + 15 + 5 = 60, and with taskScore 120 this gives 6000/120 = 50. Integer division is used
  /// and the result is capped at 100.
  /// </summary>
  public int GetTravelAwardAddPercent(int fellowID, int taskTribeID, int taskScore, List<int> recommends)
  {
    PartnerBaseItem fellow = GetFellow(fellowID);
    int quality = fellow.quality;
    int level = fellow.upgradeItem.upgradeLevel;
    int fellowTribeID = fellow.tribeId;

    PartnershipQualityScoreItem score = null;
    for (int i = 0; i < mAbility.qualityItem.Count; ++i)
    {
      if (mAbility.qualityItem[i].quality == quality)
      {
        score = mAbility.qualityItem[i];
        break;
      }
    }
    int addScore = score.score + level * score.levelScore;

    if (fellowTribeID == taskTribeID)
    {
      addScore += mAbility.tribeScore;
    }

    for (int i = 0; i < recommends.Count; ++i)
    {
      if (fellowID == recommends[i])
      {
        addScore += mAbility.recommendScore;
      }
    }

    addScore = addScore * 100 / taskScore;

    if (addScore > 100)
    {
      return 100;
    }

    return addScore;
  }

  /// <summary>
  /// playLock is set true when the role level has reached the level requirement. Only
  /// RefreshFellowList calls this here, so the flags stay as computed at that time.
  /// </summary>
  public void UpdateGroupLock(List<PartnerGroupItem> list)
  {
    for (int i = 0; i < list.Count; ++i)
    {
      list[i].playLock = (list[i].level <= RoleCharacter.GetInstance().Level);
      for (int j = 0; j < list[i].pointItems.Count; ++j)
      {
        list[i].pointItems[j].playLock = (list[i].pointItems[j].level <= RoleCharacter.GetInstance().Level);
      }
    }
  }

  /// <summary>
  /// For the partner with this relationship id, scans effects from last to first and returns the
  /// last one whose openPhaseValue is at most value. Example: thresholds 0, 50 and 100 with value
  /// 70 return the 50 entry. It returns null when nothing qualifies.
  /// </summary>
  public RelationshipCharacterEffectItem GetEffect(int npcID, int value)
  {
    for (int i = 0; i < mFellowList.Count; ++i)
    {
      PartnerBaseItem pbi = mFellowList[i];
      if (pbi.relationshipItem == null || pbi.relationshipItem.id != npcID)
      {
        continue;
      }
      for (int j = pbi.relationshipItem.effectItems.Count - 1; j >= 0; j--)
      {
        if (pbi.relationshipItem.effectItems[j].openPhaseValue <= value)
        {
          return pbi.relationshipItem.effectItems[j];
        }
      }
    }

    return null;
  }
}
