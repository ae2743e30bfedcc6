/*
 * Keeps a client-side copy of the genius tree and the learned skill list, updates them from server
 * messages and raises events so views can redraw. Genius pages arrive through Init as one panel
 * message. Study, reset, page activation, page use and transit changes then edit its items in
 * place and recompute each item's state1 display state. Skill messages overwrite matching entries
 * in skillList, and a separate pass checks whether any skill can be upgraded with the player's
 * current level and goods. Both passes end by pushing a flag to RedPointSystem, and the training
 * region caches the latest training replies and signals them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoTrain;
using UnityEngine;
using ProtoGenius;
using ProtoCommon;
using ProtoSkill;
using ProtoDrop;
/// <summary>
/// 天赋前台数据
/// </summary>
public class GeniusManager 
{
   
    /// <summary>
    /// Created lazily by GetInstance, which also hooks it to goods and token changes when it is
    /// first created.
    /// </summary>
    private static GeniusManager mInstance = null;
    /// <summary>
    /// Learned skills, replaced wholesale by InitSkill and patched by skill id in the upgrade,
    /// reset, cooldown and index handlers.
    /// </summary>
    List<SkillItem> skillList = new List<SkillItem>();
    /// <summary>
    /// True only when SetShowType last received operType 1.
    /// </summary>
    public bool mSkillShowTypePC;
    /// <summary>
    /// 天赋数据更新事件
    /// </summary>
    public event SteinSimpleDele GeniusDataUpdateEvt;

    /// <summary>
    /// 天赋页启动事件
    /// </summary>
    public event SteinIntDele GeniusActiveEvt;

    /// <summary>
    /// 天赋页使用事件
    /// </summary>
    public event SteinSimpleDele GeniusUseEvt;
    /// <summary>
    ///天赋技能技能界面协议中 信息存储到本地
    /// </summary>
    public ProtoGenius.C0920_GeniusPanelNotifyMessage mGeniusMsg = null;

    /// <summary>
    /// These are plain delegate fields rather than events, so subscribers assign or combine them
    /// directly; each call site checks for null before invoking.
    /// </summary>
    public SkillUpdateDelegate OnSkillUpdate;
    public SteinSimpleDele OnSkillReset;
    public SteinSimpleDele OnSkillSwitch;
    public SteinIntDele OnSkillSwitchByID;

    public SteinSimpleDele OnSkillShowType;


    /// <summary>
    /// Creates the instance on the first call and subscribes its OnGoodsAndTockenUpdateInvoke to
    /// the role's goods/token change event once, so skill red points refresh whenever currency or
    /// items change.
    /// </summary>
    public static GeniusManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new GeniusManager();
            RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += mInstance.OnGoodsAndTockenUpdateInvoke;
        }

        return mInstance;
    }
    /// <summary>
    /// 第一次游戏时初始化天赋
    /// </summary>
    /// <param name="pMsg"></param>
    public void Init(ProtoGenius.C0920_GeniusPanelNotifyMessage pMsg)
    {
        // The message is kept by reference, so every later genius method edits this same object;
        // Init must run before them because they all read mGeniusMsg.
        this.mGeniusMsg = pMsg;
        foreach (ProtoGenius.GeniusPageItem pageItem in this.mGeniusMsg.pageItems)
        {
            foreach (ProtoGenius.GeniusTransitItem transitItem in pageItem.transitItems)
            {
   
                // Per-transit state for items not yet learned: 0 when the transit is above
                // curTransit, otherwise 1 if a sibling in the transit is learned and 3 if none is.
                // For example, curTransit 2 with transit 2 holding no learned item gives 3.
                int state = 0;
                if (transitItem.transit <= pMsg.curTransit)
                {
                    state = transitItem.geniusItems.Find(o => { return o.state; }) != null ? 1 : 3;
                }
                foreach (ProtoGenius.GeniusItem geniusItem in transitItem.geniusItems)
                {
                    // A learned item always gets 2, whatever its transit.
                    if (geniusItem.state)
                    {
                        geniusItem.state1 = 2;
                    }
                    else
                    {
                        geniusItem.state1 = state;
                    }
                    
                }
            }
        }
        // Recomputes the genius red point from the freshly derived state1 values.
        OnTakentPointRefresh();
    }

    /// <summary>
    /// 学习天赋
    /// </summary>
    /// <param name="pageId"></param>
    /// <param name="id"></param>
    public void StudyGenius(int pageId, int id)
    {
        // An unknown pageId skips all changes but still refreshes the red point below.
        ProtoGenius.GeniusPageItem geniusPage = this.mGeniusMsg.pageItems.Find(o => { return o.pageId == pageId; });
        if (geniusPage != null)
        {
            foreach (ProtoGenius.GeniusTransitItem transitItem in geniusPage.transitItems)
            {
                ProtoGenius.GeniusItem geniusItem = transitItem.geniusItems.Find(o => { return o.geniusId == id; });
                if (geniusItem != null)
                {
                    // Only one item per transit can be learned: siblings drop to 1 before the
                    // chosen one is marked learned with state1 2.
                    foreach (ProtoGenius.GeniusItem geniusItem2 in transitItem.geniusItems)
                    {
                        geniusItem2.state1 = 1;
                    }
                    geniusItem.state = true;
                    geniusItem.state1 = 2;
                    // Raised once for each transit that contains the id, inside the loop.
                    if (GeniusDataUpdateEvt != null)
                    {
                        GeniusDataUpdateEvt();
                    }
                }
            }
        }
        OnTakentPointRefresh();
    }

    /// <summary>
    /// Returns the first item with this id on the page, searching transits in order, or null when
    /// the page or id is missing.
    /// </summary>
    public ProtoGenius.GeniusItem GetGeniusById(int pageId, int id)
    {
        ProtoGenius.GeniusPageItem geniusPage = this.mGeniusMsg.pageItems.Find(o => { return o.pageId == pageId; });
        if (geniusPage != null)
        {
            foreach (ProtoGenius.GeniusTransitItem transitItem in geniusPage.transitItems)
            {
                ProtoGenius.GeniusItem geniusItem = transitItem.geniusItems.Find(o => { return o.geniusId == id; });
                if (geniusItem != null)
                {
                    return geniusItem;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// 格式化天赋树
    /// </summary>
    /// <param name="pageId"></param>
    public void ResetGenius(int pageId)
    {
        ProtoGenius.GeniusPageItem geniusPage = this.mGeniusMsg.pageItems.Find(o => { return o.pageId == pageId; });
        if (geniusPage != null)
        {
            foreach (ProtoGenius.GeniusTransitItem transitItem in geniusPage.transitItems)
            {
                foreach (ProtoGenius.GeniusItem geniusItem in transitItem.geniusItems)
                {
                    geniusItem.state = false;
                    // Learned flags are cleared and items fall back to 3 when their transit is
                    // reachable and 0 otherwise, matching the values Init derives for a tree with
                    // nothing learned.
                    if (transitItem.transit <= mGeniusMsg.curTransit)
                    {
                        geniusItem.state1 = 3;
                    }
                    else
                    {
                        geniusItem.state1 = 0;
                    }
                }
            }
            // The refresh and the event fire only when the page exists.
            OnTakentPointRefresh();
            if (GeniusDataUpdateEvt != null)
            {
                GeniusDataUpdateEvt();
            }
        }
    }

    /// <summary>
    /// 启动天赋单页
    /// </summary>
    /// <param name="pageId"></param>
    public void ActiveGeniusPage(int pageId)
    {
        ProtoGenius.GeniusPageItem geniusPage = this.mGeniusMsg.pageItems.Find(o => { return o.pageId == pageId; });
        if (geniusPage != null)
        {
            // Opening a page matters for the red point because OnTakentPointRefresh only scans
            // open pages.
            geniusPage.open = true;
            OnTakentPointRefresh();
            if (GeniusActiveEvt != null)
            {
                GeniusActiveEvt(pageId);
            }
        }
    }

    /// <summary>
    /// 使用天赋单页
    /// </summary>
    /// <param name="pageId"></param>
    public void UseGeniusPage(int pageId)
    {
        // Sets the page id directly, without checking that the page exists.
        mGeniusMsg.curPageId = pageId;
        OnTakentPointRefresh();
        if (GeniusUseEvt != null)
        {
            GeniusUseEvt();
        }
    }

    /// <summary>
    ///  设置当前转生等级 用于天赋可学习等级的判断
    /// </summary>
    /// <param name="trainsit"></param>
    public void SetNewTransit(int trainsit)
    {
        // On each page, only the transit equal to the new value is reset to learnable (state1 3,
        // learned flag cleared). Other transits keep their states, so raising the transit by more
        // than one step leaves the transits in between at what they held.
        mGeniusMsg.curTransit = trainsit;
        foreach (ProtoGenius.GeniusPageItem pageItem in this.mGeniusMsg.pageItems)
        {

            ProtoGenius.GeniusTransitItem transitItem = pageItem.transitItems.Find(o => { return o.transit == trainsit; });
            if (transitItem != null)
            {
                foreach (ProtoGenius.GeniusItem geniusItem in transitItem.geniusItems)
                {
                    geniusItem.state = false;
                    geniusItem.state1 = 3;
                }

            }
        }
        OnTakentPointRefresh();
        if (GeniusDataUpdateEvt != null)
        {
            GeniusDataUpdateEvt();
        }
    }

    /// <summary>
    /// Copies the element references into the kept list, so later changes to the caller's list
    /// object are not seen, then recomputes the skill red point.
    /// </summary>
    public void InitSkill(List<SkillItem> list)
    {
        this.skillList.Clear();
        this.skillList.AddRange(list);
        GetInstance().OnPointRefresh();
    }

    /// <summary>
    /// 获得学到的天赋技能(无顺序)
    /// </summary>
    /// <returns></returns>
    public List<SkillItem> GetAllSkillList()
    {
        // Returns the internal list itself, so callers that add or remove entries change the
        // manager's state.
        return skillList;
    }
    /// <summary>
    /// 获得学到的天赋技能(有顺序的)
    /// </summary>
    /// <returns></returns>
    public List<SkillItem> GetSortedSkillList()
    {
        // Builds a new list on each call, ordered by ascending index; for example, indices 3, 1, 2
        // come back as 1, 2, 3. The SkillItem objects are shared with skillList.
        List<SkillItem> temp = new List<SkillItem>();
        temp.Clear();
        temp.AddRange(skillList);
        temp.Sort((a, b) => { return a.index.CompareTo(b.index); });
        return temp;
    }

    /// <summary>
    /// Does nothing when the skill id is not in skillList; otherwise it overwrites levels, detail,
    /// cooldown and cost items from the reply.
    /// </summary>
    public void UpgradeSkill(ProtoSkill.C0631_SkillUpgradeRespMessage pMsg)
    {
        SkillItem skillItem = skillList.Find(o =>
        {
            return o.skillId == pMsg.skillId;
        });

        if (skillItem != null)
        {
            skillItem.currLevel = pMsg.currLevel;
            skillItem.limitLevel = pMsg.limitLevel;
            skillItem.awakenLevel = pMsg.awakenLevel;
            skillItem.detail = pMsg.detail;
            skillItem.cd = pMsg.cd;
            // Cost items are replaced rather than merged, and this list is what OnPointRefresh
            // checks against the player's goods.
            skillItem.item.Clear();
            skillItem.item.AddRange(pMsg.item);

            // An upgrade can change affordability, so the red point is recomputed before listeners
            // are notified.
            GetInstance().OnPointRefresh();
            if (OnSkillUpdate != null)
            {
                OnSkillUpdate(skillItem);
            }
        }
    }

    /// <summary>
    /// Unknown ids are ignored and no event is raised.
    /// </summary>
    public void SetSkillCD(int id, int cd)
    {
        SkillItem skillItem = skillList.Find(o =>
        {
            return o.skillId == id;
        });

        if (skillItem != null)
        {
            skillItem.cd = cd;
        }
    }

    /// <summary>
    /// Each reply entry updates its matching skill and entries with no match are skipped.
    /// OnSkillReset fires even when none matched, and the red point is not recomputed here.
    /// </summary>
    public void Reset(ProtoSkill.C0633_SkillResetRespMessage pMsg)
    {
        foreach (ProtoSkill.SkillItem item in pMsg.skillItem)
        {
            SkillItem skillItem = skillList.Find(o =>
            {
                return o.skillId == item.skillId;
            });

            if (skillItem != null)
            {
                skillItem.currLevel = item.currLevel;
                skillItem.limitLevel = item.limitLevel;
                skillItem.flag = item.flag;
                skillItem.detail = item.detail;
                skillItem.cd = item.cd;
                skillItem.unopenedInfo = item.unopenedInfo;
                skillItem.awakenLevel = item.awakenLevel;
                skillItem.soulPhaseLevel = item.soulPhaseLevel;
                skillItem.item.Clear();
                skillItem.item.AddRange(item.item);
            }
        }

        if (OnSkillReset != null)
        {
            OnSkillReset();
        }
    }

    public void SetShowType(int operType)
    {
        // Any operType other than 1 sets false.
        mSkillShowTypePC = (operType == 1);
        if (OnSkillShowType != null)
        {
            OnSkillShowType();
        }
    }

    /// <summary>
    /// Copies each new index to both the stored skill and the role player's normal skill info so
    /// the two stay in step, raising OnSkillSwitchByID for every matched id.
    /// </summary>
    public void SetSkillIndex(List<ProtoSkill.SkillIndexItem> pSkillIndexList)
    {
        foreach (ProtoSkill.SkillIndexItem item in pSkillIndexList)
        {
            SkillItem skillItem = skillList.Find(o =>
            {
                return o.skillId == item.skillId;
            });

            if (skillItem != null)
            {
                skillItem.index = item.indexId;
                XBSkillInfo skillinfo = RoleCharacter.GetInstance().RolePlayer.GetSkillList(GameRolePlayer.SkillListType.NormalSkill).GetSkill(skillItem.skillId);
                if (skillinfo != null)
                {
                    skillinfo.index = skillItem.index;
                }
                if (OnSkillSwitchByID != null)
                {
                    OnSkillSwitchByID(item.skillId);
                }
            }
        }
        // Rebuilt once after all indexes are written; OnSkillSwitch then signals that the batch is
        // done.
        RoleCharacter.GetInstance().RolePlayer.GetSkillList(GameRolePlayer.SkillListType.NormalSkill).ResetSkillGroupIndexDict();

        if (OnSkillSwitch != null)
        {
            OnSkillSwitch();
        }
    }
    #region 升级和培养的数据 集合类

    public event SteinSimpleDele UpgradeEvt;

    public void Upgrade(List<ProtoTrain.TrainBaseItem> train)
    {
        // Stores the list reference as given, replacing the previous one, before raising
        // UpgradeEvt.
        Train = train;
        if (UpgradeEvt != null)
        {
            UpgradeEvt();
        }
    }

    public event SteinSimpleDele UpgradeDateEvt;

    public void UpDate(ProtoTrain.C1756_TrainDetailRespMessage Pms)
    {
        // Caches the latest detail reply so UpgradeDateEvt listeners can read it from TrainDeta.
        TrainDeta = Pms;
        if (UpgradeDateEvt != null)
        {
            UpgradeDateEvt();
        }
    }


    public event SteinSimpleDele UpgradeTrainEvt;


    public void UpUpgradeTrainEvt(ProtoTrain.C1757_TrainTrainRespMessage Pms)
    {
        // Caches the train reply so UpgradeTrainEvt listeners can read it through TrainTrain1.
        TrainTrain1 = Pms;
        if (UpgradeTrainEvt != null)
        {
            UpgradeTrainEvt();
        }
    }





    private List<TrainBaseItem> m_train = new List<TrainBaseItem>();

    private List<AttriTypeValueItem> m_attritybe = new List<AttriTypeValueItem>();

    public List<TrainBaseItem> Train
    {
        get
        {
            return m_train;
        }
        set
        {
            m_train = value;
        }
    }

    public List<AttriTypeValueItem> Attritybe
    {
        get
        {
            return m_attritybe;
        }
        set
        {
            m_attritybe = value;
        }
    }

    private C1756_TrainDetailRespMessage m_TrainDeta;

    public C1756_TrainDetailRespMessage TrainDeta
    {
        get
        {
            return m_TrainDeta;
        }
        set
        {
            m_TrainDeta = value;
        }
    }

    private C1757_TrainTrainRespMessage TrainTrain;

    public C1757_TrainTrainRespMessage TrainTrain1
    {
        get
        {
            return TrainTrain;
        }
        set
        {
            TrainTrain = value;
        }
    }
    #endregion
    void OnGoodsAndTockenUpdateInvoke()
    {
        OnPointRefresh();
    }
    /// <summary>
    /// Sets red point 2 to true as soon as one skill can be upgraded now, and to false when none
    /// can, including when the list is empty.
    /// </summary>
    public void OnPointRefresh()
    {
        bool b = false;
        for (int i = 0; i < skillList.Count; i++)
        {
            if (i < skillList.Count)
            {
                bool isPoint = true;
                // A skill fails if its limitLevel exceeds the player level or its flag is false;
                // for example, limitLevel 40 with a level 35 player fails.
                if (skillList[i].limitLevel > RoleCharacter.GetInstance().RolePlayer.Level || !skillList[i].flag)
                {
                    isPoint = false;
                }
                else if (skillList[i].currLevel >= skillList[i].maxLevel)
                {
                    // A skill already at maxLevel has nothing left to upgrade.
                    isPoint = false;
                }
                else
                {
                    for (int j = 0; j < skillList[i].item.Count; j++)
                    {
                        // Costs with a rewardType other than 11 are compared against the player's
                        // token amount of that type.
                        if (skillList[i].item[j].rewardType != 11 && skillList[i].item[j].rewardNum > RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(skillList[i].item[j].rewardType))
                        {
                            isPoint = false;
                            break;
                        }

                        // Costs with rewardType 11 are compared against the count of that goods id
                        // held in the item manager; any single unaffordable cost fails the skill.
                        if (skillList[i].item[j].rewardType == 11 && skillList[i].item[j].rewardNum > RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(skillList[i].item[j].goodsBaseItem.commonItem.goodsId))
                        {
                            isPoint = false;
                            break;
                        }
                    }
                }

                if (isPoint)
                {
                    b = true;
                    break;
                }
            }
        }
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(2, b, null);
    }

    /// <summary>
    /// Sets red point 75 when any item on an open page has state1 3, the state that Init,
    /// ResetGenius and SetNewTransit give to learnable items.
    /// </summary>
    public void OnTakentPointRefresh()
    {
        bool isTakeRedpoint = false;
        for (int i = 0; i < mGeniusMsg.pageItems.Count; i++)
        {
            ProtoGenius.GeniusPageItem itemPage = mGeniusMsg.pageItems[i];

            if (itemPage.open)
            {
                for (int j = 0; j < itemPage.transitItems.Count; j++)
                {
                    ProtoGenius.GeniusTransitItem transitItem = itemPage.transitItems[j];
                    for (int k = 0; k < transitItem.geniusItems.Count; k++)
                    {
                        ProtoGenius.GeniusItem geniusItem = transitItem.geniusItems[k];
                        // This break leaves only the innermost loop, so the scan continues over
                        // the remaining transits and pages, but the flag cannot go back to false.
                        if (geniusItem.state1 == 3)
                        {
                            isTakeRedpoint = true;
                            break;
                        }
                    }
                }
            }
           
        }
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(75, isTakeRedpoint, null);
     }
}
