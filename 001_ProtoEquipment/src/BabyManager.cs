/*
 * Keeps the latest server data about the player's children in one shared instance and raises an
 * event after each reply or notice so open screens can redraw. Handlers take protocol messages
 * 1900 to 1934 and write them either into the last 1901 panel reply (mChildPanelMsg) or into the
 * 1900 child list (datalist). Many handlers act only when the message id equals Id, the child the
 * panel currently shows. Several handlers send a new 1901 panel request instead of patching fields
 * themselves, so the panel reply becomes the source of data again. Most handlers and getters read
 * both caches without null checks, so a 1900 list and a 1901 panel reply must arrive first.
 */
using System;
using System.Text;
using System.Collections.Generic;
using ProtoChild;
using ProtoCommon;

public class BabyManager
{
    /// <summary>
    /// Shared instance, created on the first GetInst call and reused after that.
    /// </summary>
    private static BabyManager babyManager;
    /// <summary>
    /// Last 1901 panel reply; Fertil, Born, Infant, Toddler, Career, Child and Id all read from it,
    /// and later handlers patch it in place.
    /// </summary>
    public C1901_ChildPanelRespMessage mChildPanelMsg;
    /// <summary>
    /// Shape taken from the local player's 1920 notice and exposed through MshapeItem.
    /// </summary>
    private ShapeItem mshapeItem;
    /// <summary>
    /// Last 1927 travel panel reply; RefChildTravelAttributeDesc later overwrites its seconds, so a
    /// 1927 reply must come before a 1931 reply.
    /// </summary>
    private C1927_ChildTravelPanelRespMessage Travel;
    private C1900_ChildDataListNotifyMessage datalist;
    /// <summary>
    /// Last 1904 speed-up query reply, stored as it arrives and exposed through Token.
    /// </summary>
    private C1904_ChildSpeedUpQueryRespMessage token;

    /// <summary>
    /// Travel areas keyed by area id, emptied and refilled on every 1927 reply.
    /// </summary>
    private Dictionary<int, ChildTravelAreaItem> travelArea = new Dictionary<int, ChildTravelAreaItem>();

    /// <summary>
    /// RefChildGoodBaby copies values into this instance rather than replacing it, so code that
    /// holds the object from Goby sees the new values.
    /// </summary>
    GoodBaby goby = new GoodBaby();

    public static BabyManager GetInst()
    {
        if (babyManager == null)
            babyManager = new BabyManager();
        return babyManager;
    }

    /// <summary>
    /// 自己的孩子的数据 ,1900
    /// </summary>
    public event SteinSimpleDele ChildDataList;

    /// <summary>
    /// Replaces the whole child list. While the wander function is open, every child with
    /// completeTravel set turns red point 62 on; children without it do not turn it off. Example:
    /// for children [A false, B true], the red point is set once, for B.
    /// </summary>
    public void RefChildDataList(C1900_ChildDataListNotifyMessage pMsg)
    {
        if (pMsg != null)
        {
            datalist = pMsg;
            for (int i = 0; i < datalist.childItems.Count; i++)
            {
                // The function state is checked for each child, so with the wander function closed
                // no red point is touched, but the list is still replaced and the event still
                // raised.
                if (FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.BABY_WANDER) == EnumFunctionState.Open)
                {
                    if (datalist.childItems[i].completeTravel)
                    {
                        var item = GetInst().GetBaby(datalist.childItems[i].id);
                        item.completeTravel = datalist.childItems[i].completeTravel;
                        RedPointSystem.GetInstance().OnRedPointNomrmalChange(62, datalist.childItems[i].completeTravel);
                    }
                }
            }

            if (ChildDataList != null)
                ChildDataList();
        }
    }

    public event SteinSimpleDele ChildPanel;

    /// <summary>
    /// Stores the new panel. If the baby main UI is open, BabyModule's refresh command re-runs its
    /// OpenMain. Otherwise, if the marriage main UI is open, its basic tab is closed and the baby
    /// main UI is opened over it. If neither is open, the reply is only stored.
    /// </summary>
    public void RefChildPanelt(C1901_ChildPanelRespMessage pMsg)
    {
        if (pMsg != null)
        {
            mChildPanelMsg = pMsg;
            if (SteinModuleManager.GetInstance().IsOpen(BabyModule.MODULEID, XBModuleDefine.DefineBaby.UI_MAIN))
            {
                //刷新界面
                SteinModuleManager.GetInstance().CallModule(BabyModule.MODULEID, XBModuleDefine.DefineBaby.CALL_REFRESH_MAIN, null);
            }
            else 
                if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMarriage.MODULE_ID, XBModuleDefine.DefineMarriage.UI_MAIN))
            {
                //关闭人物界面标签
                if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMarriage.MODULE_ID, XBModuleDefine.DefineMarriage.UI_BASIC))
                {
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMarriage.MODULE_ID, XBModuleDefine.DefineMarriage.UI_BASIC, null);
                }
                //打开玩具主界面
                SteinModuleManager.GetInstance().OpenUI(BabyModule.MODULEID, XBModuleDefine.DefineBaby.UI_MAIN, null);
            }
        }
    }

    public event SteinSimpleDele Fertilization;

    /// <summary>
    /// The event is raised whether or not fertilization succeeded. A fresh panel is requested only
    /// when both success and pregnancy are true.
    /// </summary>
    public void RefFertilization(C1902_ChildFertilizationRespMessage pMsg)
    {
        if (pMsg != null)
        {
            if (pMsg.success && pMsg.pregnancy)
            {
                var msg = new C1901_ChildPanelReqMessage();
                var notification = GameServerHelper.GetInstance().GetMessage(1901);
                // Unlike the other panel requests in this class, this one leaves the child id
                // empty.
                msg.id = string.Empty;
                notification.SetData(msg);
                GameServerHelper.GetInstance().SendMessage(notification);

            }

            if (Fertilization != null)
                Fertilization();
        }
    }

    //name变更事件
    public event SteinStringDele ChangeName;

    /// <summary>
    /// Runs only for the current child. The name goes to the born item when one exists, and to the
    /// child's list entry when Child exists. If both exist, ChangeName is raised twice with the
    /// same name.
    /// </summary>
    public void RefChangeName(C1903_ChildChangeNameRespMessage pMsg)
    {
        if (pMsg != null)
        {
            if (pMsg.id.Equals(Id))
            {
                // The entry is looked up by the current Id, which the check above has shown equals
                // the reply id.
                var item = GetInst().GetBaby(GetInst().Id);
                if (Born != null)
                {
                    Born.name = pMsg.newName;

                    if (ChangeName != null)
                        ChangeName(pMsg.newName);
                }

                if (Child != null)
                {
                    item.name = pMsg.newName;
                    if (ChangeName != null)
                        ChangeName(pMsg.newName);
                }
            }
        }
    }

    public void RefSpeedUpQuery(C1904_ChildSpeedUpQueryRespMessage pMsg)
    {
        token = pMsg;
    }
 //加速回调
    public event SteinSimpleDele SpeedUp;

    /// <summary>
    /// Timers are not patched from the reply. A new 1901 panel for the current child is requested,
    /// and SpeedUp is raised right after the request is sent.
    /// </summary>
    public void RefSpeedUp(C1905_ChildSpeedUpRespMessage pMsg)
    {
        if (pMsg != null)
        {
            var msg = new C1901_ChildPanelReqMessage();
            msg.id = Id;
            var notification = GameServerHelper.GetInstance().GetMessage(1901);
            notification.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(notification);

            if (SpeedUp != null)
                SpeedUp();
        }
    }

    public event SteinSimpleDele BornNotify;

    /// <summary>
    /// The new child is added to the cached list, red point 62 is set from its completeTravel flag,
    /// and a panel for that child is requested. Unlike RefChildDataList, the wander function state
    /// is not checked here.
    /// </summary>
    public void RefBornNotify(C1906_ChildBornNotifyMessage pMsg)
    {
        if (pMsg != null)
        {
            datalist.childItems.Add(pMsg.childItem);

            RedPointSystem.GetInstance().OnRedPointNomrmalChange(62, pMsg.childItem.completeTravel);

            var msg = new C1901_ChildPanelReqMessage();
            msg.id = pMsg.childItem.id;
            var notification = GameServerHelper.GetInstance().GetMessage(1901);
            notification.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(notification);

            if (BornNotify != null)
                BornNotify();
        }
    }

    public event SteinIntDele InfantAddDimen;

    public event SteinIntDele NewNannyTimeLeft;

    /// <summary>
    /// Only for the current child. When newNannyTimeLeft is above 0, it goes into operateCD and
    /// NewNannyTimeLeft is raised. In both branches the dimension at index addType gets newValue
    /// clamped to 0..maxValue, e.g. max 100 with 120 gives 100, and -5 gives 0.
    /// </summary>
    public void RefInfantAddDimen(C1907_ChildInfantAddDimensionRespMessage pMsg)
    {
        if (pMsg != null && pMsg.id.Equals(Id))
        {
            if (pMsg.newNannyTimeLeft > 0)
            {
                if (Infant != null)
                    Infant.operateCD = pMsg.newNannyTimeLeft;

                // An addType outside the dimension list skips the value update, but InfantAddDimen
                // is still raised with that addType.
                if (Infant != null && pMsg.addType >= 0 && pMsg.addType < Infant.dimensionItems.Count)
                {
                    var item = Infant.dimensionItems[pMsg.addType];
                    if (item != null)
                        item.curValue = UnityEngine.Mathf.Clamp(pMsg.newValue, 0, item.maxValue);
                }
                if (NewNannyTimeLeft != null)
                    NewNannyTimeLeft(pMsg.newNannyTimeLeft);

                if (InfantAddDimen != null)
                    InfantAddDimen(pMsg.addType);
            }
            else
            {
                if (Infant != null && pMsg.addType >= 0 && pMsg.addType < Infant.dimensionItems.Count)
                {
                    var item = Infant.dimensionItems[pMsg.addType];
                    if (item != null)
                        item.curValue = UnityEngine.Mathf.Clamp(pMsg.newValue, 0, item.maxValue);
                }
                if (InfantAddDimen != null)
                    InfantAddDimen(pMsg.addType);
            }
        }
    }

    public event SteinSimpleDele InfantUseNanny;

    /// <summary>
    /// Stores the new nanny time and fills every infant dimension to its maxValue, matched by id to
    /// the current child.
    /// </summary>
    public void RefInfantUseNanny(C1908_ChildInfantUseNannyRespMessage pMsg)
    {
        if (pMsg != null && pMsg.id.Equals(Id))
        {
            if (Infant != null)
            {
                Infant.nannyTimeLeft = pMsg.newNannyTimeLeft;
                foreach (var item in Infant.dimensionItems)
                {
                    item.curValue = item.maxValue;
                }
            }

            if (InfantUseNanny != null)
                InfantUseNanny();
        }
    }

    public void RefInfantCompleteNotify(C1909_ChildInfantCompleteNotifyMessage pMsg)
    {
    }

    public event SteinSimpleDele ToddlerTrain;

    /// <summary>
    /// Copies remaining tries, fatigue and time left into Toddler, which must already be in the
    /// panel. When no tries are left (0 or fewer), the full panel is requested again.
    /// </summary>
    public void RefToddlerTrain(C1910_ChildToddlerTrainRespMessage pMsg)
    {
        if (pMsg != null && pMsg.id.Equals(Id))
        {
            Toddler.leftTimes = pMsg.newLeftTimes;
            Toddler.curValue = pMsg.newFatigue;
            Toddler.timeLeft = pMsg.newTimeLeft;

            if (pMsg.newLeftTimes <= 0)
            {
                var msg = new C1901_ChildPanelReqMessage();
                msg.id = pMsg.id;
                var notification = GameServerHelper.GetInstance().GetMessage(1901);
                notification.SetData(msg);
                GameServerHelper.GetInstance().SendMessage(notification);
            }

            if (ToddlerTrain != null)
                ToddlerTrain();
        }
    }

    public event SteinSimpleDele AddToddlerTrain;

    /// <summary>
    /// Only the fatigue value changes here; the other toddler fields stay as the last panel or 1910
    /// reply left them.
    /// </summary>
    public void RefAddToddlerTrain(C1911_ChildToddlerAddFatigueRespMessage pMsg)
    {
        if (pMsg != null && pMsg.id.Equals(Id))
        {
            Toddler.curValue = pMsg.newFatigue;

            if (AddToddlerTrain != null)
                AddToddlerTrain();
        }
    }

    public event SteinSimpleDele CareerSelect;

    /// <summary>
    /// Updates the shape on the child's list entry at once, then requests the full panel for the
    /// new career data.
    /// </summary>
    public void RefCareerSelect(C1912_ChildCareerSelectRespMessage pMsg)
    {
        if (pMsg != null && pMsg.id.Equals(Id))
        {
            var item = GetBaby(Id);
            if (item != null)
                item.shapeItem = pMsg.newShapeItem;

            var msg = new C1901_ChildPanelReqMessage();
            var notification = GameServerHelper.GetInstance().GetMessage(1901);
            msg.id = pMsg.id;
            notification.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(notification);

            if (CareerSelect != null)
                CareerSelect();
        }
    }

    public event SteinSimpleDele TalentAdd;
    /// <summary>
    /// 天赋投资,1913
    /// </summary>
    /// <param name="pMsg"></param>
    public void RefdTalentAddt(C1913_ChildTalentAddRespMessage pMsg)
    {
        if (pMsg != null)
        {

            if (pMsg.id.Equals(Id))
            {
                int index = Child.attributeItem.items.FindIndex(o => o.type == pMsg.newAttributeData.type);
                Child.attributeItem.items[index] = pMsg.newAttributeData;
                if (TalentAdd != null)
                    TalentAdd();
            }
        }
    }

    public event SteinSimpleDele LevelUp;

    /// <summary>
    /// A newLevel above 0 is a level change: the list entry of any child gets its level and
    /// exp-goods item, and for the current child the attributes are replaced whole. A newLevel of 0
    /// or less is an exp-only change, and only the current child's curExp is written. For any other
    /// child with no level change, nothing is stored and no event is raised.
    /// </summary>
    public void RefLevelUp(C1914_ChildLevelUpRespMessage pMsg)
    {
        if (pMsg != null)
        {
            var item = GetBaby(pMsg.id);
            if (pMsg.newLevel > 0)
            {
                if (item != null)
                {
                    item.level = pMsg.newLevel;
                    item.addExpGoodsItem = pMsg.newAddExpGoodsItem;
                }

                if (pMsg.id.Equals(Id))
                {
                    Child.attributeItem = pMsg.newAttribute;

                    // Inactive skills are replaced only when the reply carries some, and NewSklli
                    // is raised before LevelUp.
                    if (pMsg.newInactiveSkillItems.Count > 0)
                    {
                        Child.skillItem.inactiveSkillItems.Clear();
                        Child.skillItem.inactiveSkillItems.AddRange(pMsg.newInactiveSkillItems);
                        if (NewSklli != null )
                            NewSklli();
                    }
                    if (LevelUp != null)
                        LevelUp();
                }
            }
            else if (pMsg.id.Equals(Id))
            {
                Child.attributeItem.curExp = pMsg.newExp;

                if (LevelUp != null)
                    LevelUp();
            }
        }
    }

    public event SteinSimpleDele LevelNewNotify;

    /// <summary>
    /// Updates level and exp-goods item on any child's list entry; no id match against the current
    /// child is needed.
    /// </summary>
    public void RefLevelNewNotify(C1915_ChildLevelNewNotifyMessage pMsg)
    {
        if (pMsg != null)
        {
            var item = GetBaby(pMsg.id);

            if (item != null)
            {
                item.level = pMsg.level;
                item.addExpGoodsItem = pMsg.newAddExpGoodsItem;
            }
            if (LevelNewNotify != null)
                LevelNewNotify();
        }
    }

    public event SteinSimpleDele Battl;

    /// <summary>
    /// Sets the fight state of the named child. A non-empty lastBattleId resets that earlier child
    /// to 0, so it must name a child in the list; the state is documented on Type.
    /// </summary>
    public void ReBattlNewNotify(C1916_ChildBattleRespMessage pMsg)
    {
        if (pMsg != null)
        {
            var item = GetBaby(pMsg.id);
            if (item != null)
            {
                item.type = pMsg.type;

                if (pMsg.lastBattleId != string.Empty)
                    GetBaby(pMsg.lastBattleId).type = 0;
            }

            if (Battl != null)
                Battl();
        }
    }


    //1917 宝宝面板的变化
    public void RePanelChangedotify(C1917_ChildPanelChangedNotifyMessage pMsg)
    {
        if (pMsg != null)
        {
            if (pMsg.id.Equals(Id)&&SteinModuleManager.GetInstance().IsOpen(BabyModule.MODULEID, XBModuleDefine.DefineBaby.UI_MAIN))
            {
                var msg = new C1901_ChildPanelReqMessage();
                msg.id = pMsg.id;
                var notification = GameServerHelper.GetInstance().GetMessage(1901);
                notification.SetData(msg);
                GameServerHelper.GetInstance().SendMessage(notification);

            }
        }
    }

    public event SteinSimpleDele NewSklli;

    ///<summary>
    /// 1918 
    /// </summary>
    /// <param name="pMsg"></param>
    public void RefNewSklliNotify(C1918_ChildResetSkillRespMessage pMsg)
    {
        if (pMsg != null)
        {
            if (pMsg.id.Equals(Id))
            {
                if (Child != null)
                {
                    Child.skillItem.inactiveSkillItems.Clear();

                    Child.skillItem.inactiveSkillItems.AddRange(pMsg.newInactiveSkillItems);
                }
            }
            if (NewSklli != null)
                NewSklli();
        }
    }

    /// <summary>
    /// Only the panel id changes; the rest of the panel keeps its earlier values.
    /// </summary>
    public void RefToddlerTrainNotify(C1919_ChildToddlerTrainCompleteNotifyMessage pMsg)
    {
        if (pMsg != null)
        {
            mChildPanelMsg.id = pMsg.id;
        }
    }

    public event SteinSimpleDele ShapeNotifyNotif;

    /// <summary>
    /// 1920 外形变身通知
    /// </summary>
    /// <param name="pMsg"></param>
    public void RefShapeNotifyNotify(C1920_ChildShapeNotifyMessage pMsg)
    {
        if (pMsg != null)
        {
            if (Id != string.Empty)
            {
                if (pMsg.roleId == RoleCharacter.GetInstance().RolePlayer.RoleId)
                {
                    var item = GetBaby (Id);
                    if (item != null && pMsg.item!= null)
                    {
                        item.shapeItem = pMsg.item.shapeItem;
                        mshapeItem = pMsg.item.shapeItem;
                        item.name = pMsg.item.name;
                        item.level = pMsg.item.level;
                    }

                    if (ShapeNotifyNotif != null)
                        ShapeNotifyNotif();
                }
            }
        }
    }
    //装配过的外形
    public ShapeItem MshapeItem
    {
       
        get
        {
            return mshapeItem;
        }
        set
        {
            mshapeItem = value;
        }
    }
    //1921 外装装备成功
    public event SteinSimpleDele ChildEquipChange;
    /// <summary>
    /// For the current child, the new shape ids are appended, and any equipped item with the same
    /// secondType is swapped for the new one, so each secondType holds at most one item.
    /// </summary>
    public void RefChildEquipWear(C1921_ChildEquipmentWearRespMessage pMsg)
    {
        if (pMsg != null)
        {
            if (pMsg.childId.Equals(Id))
            {
                if (Child != null)
                {
                    mChildPanelMsg.childItem.shapeIds.AddRange(pMsg.newShapeIds);

                    var item = Child.equipmentItems.Find(o => o.commonItem.secondType == pMsg.goodsItem.commonItem.secondType);
                    if (item != null)
                        Child.equipmentItems.Remove(item);
                    Child.equipmentItems.Add(pMsg.goodsItem);
                    // Attributes are overwritten by position: reply item i replaces attribute i.
                    // The reply must be in list order and no longer than the list. Example: 2
                    // items overwrite indices 0 and 1 and leave the rest unchanged.
                    if (pMsg.items.Count != 0)
                    {
                        for (int i = 0; i < pMsg.items.Count; i++)
                        {
                            mChildPanelMsg.childItem.attributeItem.items[i] = pMsg.items[i];
                        }
                    }

                    if (ChildEquipChange != null)
                        ChildEquipChange();
                }
            }
        }
    }

    //1922 装备卸下成功
    public void RefChildEquipDrop(C1922_ChildEquipmentDoffRespMessage pMsg)
    {
        if (pMsg != null)
        {
            if (pMsg.childId.Equals(Id))
            {
                if (Child != null)
                {
                    var item = Child.equipmentItems.Find(o => o.commonItem.secondType == pMsg.conditionId);
                    if (item != null)
                        Child.equipmentItems.Remove(item);
                    if (pMsg.items.Count != 0)
                    {
                        for (int i = 0; i < pMsg.items.Count; i++)
                        {
                            mChildPanelMsg.childItem.attributeItem.items[i] = pMsg.items[i];
                        }
                    }

                    if (ChildEquipChange != null)
                        ChildEquipChange();
                }
            }

        }
    }
    /// <summary>
    ///1923 升级宝宝的技能
    /// </summary>
    public event SteinSimpleDele ChildSkillUpgrade;
    /// <summary>
    /// The upgraded skill goes into whichever of the two slots has the same skillId, checking slot
    /// 1 first. If neither slot matches, nothing is stored but ChildSkillUpgrade is still raised.
    /// </summary>
    public void RefChildSkillUpgrade(C1923_ChildSkillUpgradeRespMessage pMsg)
    {
        if (pMsg != null)
        {
            if (pMsg.id.Equals(Id))
            {
                if (Child != null)
                {
                    if (Child.skillItem.skillItem1.skillId == pMsg.newSkillItem.skillId)
                    {
                        Child.skillItem.skillItem1 = pMsg.newSkillItem;
                    }
                    else if (Child.skillItem.skillItem2.skillId == pMsg.newSkillItem.skillId)
                    {
                        Child.skillItem.skillItem2 = pMsg.newSkillItem;
                    }

                    if (ChildSkillUpgrade != null)
                        ChildSkillUpgrade();
                }
            }
        }
    }
    /// <summary>
    /// 1924，宝宝外形激活
    /// </summary>
    public event SteinSimpleDele ChildShapeActive;
    /// <summary>
    /// For the current child, the newly active shape ids are appended to the panel's list.
    /// </summary>
    public void RefChildShapeActive(C1924_ChildShapeActiveRespMessage pMsg)
    {
        if (pMsg != null)
        {
            if (pMsg.id.Equals(Id))
            {
                var item = GetBaby(Id);
                mChildPanelMsg.childItem.shapeIds.AddRange(pMsg.newShapeIds);

                if (ChildShapeActive != null)
                    ChildShapeActive();
            }
        }
    }

    public event SteinSimpleDele ChildShapeChange;
    /// <summary>
    /// 1925，外形变身
    /// </summary>
    /// <param name="pMsg"></param>
    public void RefChildShapeChange(C1925_ChildShapeChangeRespMessage pMsg)
    {
        if (pMsg != null)
        {
            if (pMsg.id.Equals(Id))
            {
                var item = GetBaby(Id);
                item.shapeId = pMsg.newShapeId;
                AlertHelper.Text(ManualLangCommon.GetString(84012, false), 3);
            
                if (ChildShapeActive != null)
                    ChildShapeActive();
            }

            if (ChildShapeChange != null)
                ChildShapeChange();
        }
    }



    /// <summary>
    /// 1926 职业
    /// </summary>
    public event SteinSimpleDele ChildSetProFession;
    /// <summary>
    ///  1926 职业
    /// </summary>
    /// <param name="pMsg"></param>
    public void RefChildSetProFession(C1926_ChildCareerPanelRespMessage pMsg)
    {
        if (pMsg != null)
        {
            mChildPanelMsg.id = pMsg.id;
            mChildPanelMsg.careerItem = pMsg.careerItem;

            if (ChildSetProFession != null)
                ChildSetProFession();
        }
    }

    /// <summary>
    /// 1927 浪迹界面
    /// </summary>
    public event SteinSimpleDele ChildTravelPanel;
    public C1927_ChildTravelPanelRespMessage Travel1
    {
        get
        {
            return Travel;
        }

        set
        {
            Travel = value;
        }
    }
    /// <summary>
    /// 1927 浪迹界面
    /// </summary>
    /// <param name="pMsg"></param>
    public void RefChildTravelPanel(C1927_ChildTravelPanelRespMessage pMsg)
    {
        if (pMsg != null)
        {
            Travel = pMsg;

            mChildPanelMsg.id = pMsg.id;
            Travel.seconds = pMsg.seconds;
            travelArea.Clear();//清理浪迹地点的缓存数据
            for (int i = 0; i < pMsg.areaItems.Count; i++)
            {
                //缓存所有浪迹地点的信息
                travelArea.Add(pMsg.areaItems[i].id, pMsg.areaItems[i]);
            }
            //更新宝宝的属性信息
            if (pMsg.rewardItem != null && pMsg.rewardItem.attributeItem != null)
            {
                // A reward attribute is copied only when the panel attribute at the same index has
                // the same type. Example: if index 0 has type 1 on both sides, the value is
                // copied; on a type mismatch that index is skipped.
                for (int i = 0; i < pMsg.rewardItem.attributeItem.attributes.Count; i++)
                {
                    if (mChildPanelMsg.childItem.attributeItem.items[i].type == pMsg.rewardItem.attributeItem.attributes[i].attriType)
                    {
                        mChildPanelMsg.childItem.attributeItem.items[i].value = pMsg.rewardItem.attributeItem.attributes[i].attriValue;
                    }
                }
            }

            if (ChildTravelPanel != null)
                ChildTravelPanel();
        }
    }
    /// <summary>
    /// 1928 浪迹面板属性加成
    /// </summary>
    public event SteinSimpleDele ChildTravelAttributeOwn;
    public void RefChildTravelAttributeOwn(C1928_ChildTravelAttributeOwnRespMessage pMsg)
    {
        if (pMsg != null)
        {
            mChildPanelMsg.id = pMsg.id;

            if (ChildTravelAttributeOwn != null)
                ChildTravelAttributeOwn();
        }
    }
    /// <summary>
    /// 1929浪迹地点面板
    /// </summary>
    public event SteinSimpleDele ChildTravelAreaPaneln;
    public void RefChildTravelAreaPanel(C1929_ChildTravelAreaPanelRespMessage pMsg)
    {
        if (pMsg != null)
        {
            mChildPanelMsg.id = pMsg.id;

            if (ChildTravelAreaPaneln != null)
                ChildTravelAreaPaneln();
        }
    }
    /// <summary>
    /// 1931 开始旅行
    /// </summary>
    public event SteinSimpleDele ChildTravel;
    /// <summary>
    /// The chosen hours become seconds on the cached 1927 reply, e.g. hour 2 gives 2 * 60 * 60 =
    /// 7200.
    /// </summary>
    public void RefChildTravelAttributeDesc(C1931_ChildTravelRespMessage pMsg)
    {
        if (pMsg != null)
        {
            mChildPanelMsg.id = pMsg.id;
            //有旅行新的时间
            Travel.seconds = pMsg.hour * 60 * 60;

            if (ChildTravel != null)
                ChildTravel();
        }
    }
    /// <summary>
    /// 1932 奖励达成
    /// </summary>
    public event SteinSimpleDele TravelReward;
    /// <summary>
    /// Runs only while the wander function is open. Clears the child's completeTravel flag, turns
    /// red point 62 off, and overwrites attributes by position with the reward items.
    /// </summary>
    public void RefChildTravelReward(C1932_ChildTravelRewardRespMessage pMsg)
    {
        if (pMsg != null && FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.BABY_WANDER) == EnumFunctionState.Open)
        {
            var item = GetInst().GetBaby(pMsg.id);
            item.completeTravel = false;
            RedPointSystem.GetInstance().OnRedPointNomrmalChange(62, false);
            if (pMsg.items.Count != 0)
            {
                for (int i = 0; i < pMsg.items.Count; i++)
                {
                   mChildPanelMsg.childItem.attributeItem.items[i] =pMsg.items[i];
                   
                }
            }

            if (TravelReward != null)
                TravelReward();
        }
    }

    /// <summary>
    /// 1933 旅行完成
    /// </summary>
    public event SteinSimpleDele TravelWader;
    /// <summary>
    /// Runs only while the wander function is open. Marks the named child's travel as done and
    /// turns red point 62 on, which RefChildTravelReward later turns off.
    /// </summary>
    public void RefChildTravelWader(C1933_ChildTravelCompleteNotifyMessage pMsg)
    {
        if (pMsg != null && FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.BABY_WANDER) == EnumFunctionState.Open)
        {
            var item = GetInst().GetBaby(pMsg.id);
                item.completeTravel = true;
                RedPointSystem.GetInstance().OnRedPointNomrmalChange(62, true);
            
            if (TravelWader != null)
                TravelWader();
        }
    }

    //新战斗力通知
    public event SteinSimpleDele NewBattleScore;
    //1934,宝宝战力
    public void RefChildNewBattleScore(C1934_ChildBattleScoreNotifyMessage pMsg)
    {
        if (pMsg != null)
        {
            var item = GetBaby(Id);
            if (item != null)
            {
                item.battleScore = pMsg.battleScore;
            }
            mChildPanelMsg.id = pMsg.id;
            if (NewBattleScore != null)
                NewBattleScore();
        }
    }
    public event SteinSimpleDele GoodBaby;
    /// <summary>
    /// The four fields are copied one by one into the existing goby object.
    /// </summary>
    public void RefChildGoodBaby(GoodBaby pMsg)
    {
        if (pMsg != null)
        {
            goby.Goodid = pMsg.Goodid;
            goby.Num = pMsg.Num;
            goby.Imageid = pMsg.Imageid;
            goby.QualityType = pMsg.QualityType;
            if (GoodBaby != null)
                GoodBaby();
        }
    }

    private void RedPoint()
    {
    }



    /// <summary>
    /// This and the other panel-backed properties below read mChildPanelMsg directly, so they need
    /// a 1901 reply to have arrived.
    /// </summary>
    public ChildFertilizationItem Fertil
    {
        get
        {
            return mChildPanelMsg.fertilizationItem;
        }
    }

    public ChildBornItem Born
    {
        get
        {
            return mChildPanelMsg.bornItem;
        }
    }

    public ChildInfantItem Infant
    {
        get
        {
            return mChildPanelMsg.infantItem;
        }
    }

    public ChildToddlerItem Toddler
    {
        get
        {
            return mChildPanelMsg.toddlerItem;
        }
    }

    public ChildCareerItem Career
    {
        get
        {
            return mChildPanelMsg.careerItem;
        }
    }

    public ChildItem Child
    {
        get
        {
            return mChildPanelMsg.childItem;
        }
    }

    public bool HasMarried
    {
        get
        {
            return mChildPanelMsg.married;
        }
    }

    public int ShopId
    {
        get
        {
            return mChildPanelMsg.shopId;
        }
    }

    /// <summary>
    /// Unlike the other panel-backed properties, Id gives an empty string before any panel arrives,
    /// and setting it does nothing then.
    /// </summary>
    public string Id
    {
        get
        {
            if (mChildPanelMsg != null)
                return mChildPanelMsg.id;
            return string.Empty;
        }
        set
        {
            if (mChildPanelMsg != null)
                mChildPanelMsg.id = value;
        }
    }

    ///<summary>
    /// 未孵化的类型
    /// </summary>
    public int UnBornBabyType
    {
        get
        {
            return mChildPanelMsg.type;
        }
    }

    public C1900_ChildDataListNotifyMessage Datalist
    {
        get
        {
            return datalist;
        }

        set
        {
            datalist = value;
        }
    }
    /// <summary>
    /// Returns the first list entry whose id matches, or null when none does; the 1900 list must
    /// already be cached.
    /// </summary>
    public ChildBaseItem GetBaby(string id)
    {
        return datalist.childItems.Find(o => o.id == id);
    }
    public C1904_ChildSpeedUpQueryRespMessage Token
    {
        get
        {
            return token;
        }

        set
        {
            token = value;
        }
    }
    /// <summary>
    /// 新的宝宝等级通知，1900，1916允许更新等级
    /// </summary>
    public int NewLevel
    {
        get
        {
            var item = GetBaby(Id);
            if (item != null)
            {
                return item.level;
            }
            return 0;
        }
    }
    /// <summary>
    /// 宝宝类型；1900宝宝类型为0的科不用显示状态，大于1的需要显示，2切磋，3战力提升
    /// </summary>
    public int Type
    {
        get
        {
            var item = GetBaby(Id);
            if (item != null)
            {
                return item.type;
            }
            return 0;
        }
    }
    /// <summary>
    /// 战斗力
    /// </summary>
    public int BattleScore
    {
        get
        {
            var item = GetBaby(Id);
            if (item != null)
            {
                return item.battleScore;
            }
            return 0;
        }
    }

    public Dictionary<int, ChildTravelAreaItem> TravelArea
    {
        get
        {
            return travelArea;
        }

        set
        {
            travelArea = value;
        }
    }

    public GoodBaby Goby
    {
        get
        {
            return goby;
        }

        set
        {
            goby = value;
        }
    }
}
