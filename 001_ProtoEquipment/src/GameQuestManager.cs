/*
 * Keeps the player's client-side quest list and moves each quest forward. Quests enter
 * roleQuestList through AddQuest or addCanAccepteQuest and are read back by the Find methods.
 * ProcessQuest records the quest in curExecuteQuest and branches on its state into accept,
 * progress, deliver or give-up handling. Each branch opens a quest module with this manager as its
 * argument, starts automatic navigation with a NavSession, or builds a protocol message for
 * GameServerHelper. A move started while a skill is being cast is held in deliverNavSession and
 * issued later by OnSkillStateChange. Side state covers search effects keyed by quest id, goods
 * ids watched through the item manager's change event, a delayed gather timer, and per-type quest
 * table rows in BasicItemList.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Albenor;
using Albenor.Commons.Network;
using ProtoCommon;
using ProtoQuest;
using ProtoPartner;
using ProtoGoodsCommon;
using ProtoSkill;
using ProtoSeance;
using ProtoGuild;
using ProtoClimb;
using ProtoNpc;
using ProtoCasualGames;
using ProtoGrade;
using ProtoActivity;
using ProtoMap;
using ProtoFriend;
using ProtoProceed;
using ProtoInstance;
using ProtoPartnership;
using ProtoTransit;
using ProtoGodWeapon;

public class GameQuestManager
{
    /// <summary>
    /// Callback signature for showing or hiding a character's HUD; the manager passes false for
    /// both the NPC and the player when a dialog opens, and true from QuestOverShowNpcHud.
    /// </summary>
    public delegate void ShowOrHideCharacterHud(ASteinCharacterBase character, bool isShow);
    /// <summary>
    /// Raised by both UpdateBasicItem overloads with the quest type that changed, after the
    /// matching rows were written; it fires even when no row had that type.
    /// </summary>
    public System.Action<int> OnUpdateQuestBasicItem;
    
    /// <summary>
    /// Player this manager belongs to, assigned by init.
    /// </summary>
    public GameRolePlayer gameRole;
    public List<int> alreadyHelpQuest = new List<int>();  //已经在10秒内邀请过的玩家

    /// <summary>
    /// Search effects keyed by quest id, at most one per quest because every insertion checks
    /// ContainsKey first; filled by AddTaskSearchEff, drained by RemoveSearchEff, and whether it is
    /// empty drives RoleCharacter.HaveSearchQuest.
    /// </summary>
    private Dictionary<int, SearchEffInfo> SearchList = new Dictionary<int, SearchEffInfo>(new Albenor.IntEqualityComparer());
    /// <summary>
    /// Goods ids whose count changes are watched for goods-search quests; duplicates are allowed,
    /// and the item-change subscription is attached when the list goes from empty to one entry and
    /// detached when it becomes empty again.
    /// </summary>
    private List<int> QuestUseGoodsId = new List<int>();

    /// <summary>
    /// Quests in all the states handled here, created empty by init; its order comes from insertion
    /// or SortList, and the Find methods and getNPCCanAcceptQuest return the first match in that
    /// order.
    /// </summary>
    public List<RoleQuestItem> roleQuestList;                      //接取的任务列表

    /// <summary>
    /// Per-type quest table rows; GetBasicItemByType returns the first row with a type, so a later
    /// row of the same type is never returned by it.
    /// </summary>
    public List<QuestBasicItem> BasicItemList = new List<QuestBasicItem>();//任务页面条目信息

    public GoodsLiteItem RingChest;
    public int RingChestLuckValue;
    public TokenAndGoodsLiteItem teamTokenItem;
    public TokenAndGoodsLiteItem formTokenItem;
    public string number;

    private List<GoodsLiteItem> teamshowItem = new List<GoodsLiteItem>();

    /// <summary>
    /// Plain wrapper around teamshowItem; the setter stores the caller's list reference as it is.
    /// </summary>
    public List<GoodsLiteItem> TeamshowItem
    {
        get
        {
            return teamshowItem;
        }
        set
        {
            teamshowItem = value;
        }
    }

    /// <summary>
    /// The quest most recently handed to ProcessQuest; FjdxQuestGoto and PlayerQuestGoto read it
    /// without a null check, so it must be set before they run, and ClearCurQuestInfo resets it.
    /// </summary>
    public RoleQuestItem curExecuteQuest { get; private set; }//当前执行任务

    /// <summary>
    /// Quest the detail UI is opened for; npcController resets it to null before looking at the
    /// NPC, and the state handlers assign it together with curQuestId before passing this manager
    /// to OpenUI or CallModule.
    /// </summary>
    public QuestBaseItem curQuest;
    public int curQuestId;

    /// <summary>
    /// NPC character tied to the open dialog; set to null on paths where the detail UI opens
    /// without an NPC.
    /// </summary>
    public XBNpcCharacter curSelectNpcCharacter;

    /// <summary>
    /// Yields null both when no NPC character is selected and when its model is not an XBNpc,
    /// because of the as cast.
    /// </summary>
    public XBNpc CurSelectNPC
    {
        get
        {
            if(curSelectNpcCharacter == null)
            {
                return null;
            }
            return curSelectNpcCharacter.CharacterModel as XBNpc;
        }
    }

    //这里只是是否是登江东的特殊写法，因为没有具体的表格数据
    public bool isExeFjdxLogic
    {
        get;
        private set;
    }

    public ShowOrHideCharacterHud ShowOrHideNpcCharacterHud;

    /// <summary>
    /// Delegates to init so the same setup can be run again later on an existing manager.
    /// </summary>
    public GameQuestManager(GameRolePlayer rolePlayer)
    {
        init(rolePlayer);
    }

    /// <summary>
    /// Binds the player and replaces roleQuestList with a new empty list; BasicItemList, SearchList
    /// and the watched goods ids are left as they are.
    /// </summary>
    public void init(GameRolePlayer rolePlayer)
    {
        gameRole = rolePlayer;
        roleQuestList = new List<RoleQuestItem>();
    }

    public event GameRoleQuestUpdate roleQuestEvent;

    /// <summary>
    /// Notifies roleQuestEvent subscribers with this manager; nothing happens when no handler is
    /// attached.
    /// </summary>
    public void roleQuestUpdateInvoke(GameQuestManager questManager = null)
    {
        if(null != roleQuestEvent)
        {
            roleQuestEvent(this);
        }
    }

    /// <summary>
    /// Stamps the quest with whole seconds since startup, truncated (12.9 becomes 12), then appends
    /// it; SortByTime orders by this stamp and GetQuestTimeLimit measures elapsed time from it. No
    /// duplicate-id check is made.
    /// </summary>
    public void AddQuest(RoleQuestItem quest)
    {

        quest.timestamp = (int)Time.realtimeSinceStartup;
        roleQuestList.Add(quest);
    }

    /// <summary>
    /// Removes the first quest with the id and reports whether its submit item has no NPC id; an id
    /// that is not held also yields false.
    /// </summary>
    public bool RemoveQuestById(int _questId)
    {
        RoleQuestItem _quest = null;
        bool Required = false;
        for (int i = 0; i < roleQuestList.Count; i++)
        {
            _quest = roleQuestList[i];
            if (_quest.questId == _questId)
            {
                //如果任务是非NPC交付的则返回true
                if (string.IsNullOrEmpty(_quest.questBaseItem.submitItem.npcId))
                {
                    Required = true;
                }
                roleQuestList.Remove(_quest);
                break;
            }
        }
        return Required;
    }

    /// <summary>
    /// Drops quests still in CanAccepted state unless their type is one of the excluded types;
    /// quests in any other state are kept.
    /// </summary>
    public void RemoveUnAcceptQuest()
    {
        // The index only advances when nothing was removed, so the element that shifts into slot i
        // after a RemoveAt is still examined.
        for (int i = 0; i < roleQuestList.Count; )
        {
            if (roleQuestList[i].state == QuestState.CanAccepted &&
                    roleQuestList[i].questBaseItem.type != (int)QuestType.MainQuest &&
                    roleQuestList[i].questBaseItem.type != 1 &&
                    roleQuestList[i].questBaseItem.type != (int)QuestType.Soul &&
                    roleQuestList[i].questBaseItem.type != (int)QuestType.ForceBookHelpQuest &&
                    roleQuestList[i].questBaseItem.type != (int)QuestType.FormbookQuest &&
                    roleQuestList[i].questBaseItem.type != (int)QuestType.TeamGhostQuest)
            {
                roleQuestList.RemoveAt(i);
            }
            else
            {
                i++;
            }
        }
    }

    /// <summary>
    /// Removes every quest of the type whatever its state, with the same advance-only-when-kept
    /// loop.
    /// </summary>
    public void RemoveQuestByType(int questType)
    {
        for (int i = 0; i < roleQuestList.Count; )
        {
            if (roleQuestList[i].questBaseItem.type == questType)
            {
                roleQuestList.RemoveAt(i);
            }
            else
            {
                i++;
            }
        }
    }

    /// <summary>
    /// Changes only the first quest with the id; an unknown id is ignored.
    /// </summary>
    public void SetQuestState(int questId, sbyte queststate)
    {
        for (int i = 0; i < roleQuestList.Count; i++)
        {
            if (roleQuestList[i].questId == questId)
            {
                roleQuestList[i].state = queststate;
                break;
            }
        }
    }

    /// <summary>
    /// Empties the quest list, the type table and the watched goods ids, and detaches the
    /// UpdateItemEvent handler that AddGoodsTemplateId attached; removing a handler that is not
    /// attached leaves a C# event unchanged. The gather list on XBCharacterManager is cleared as
    /// well.
    /// </summary>
    public void ClearQuest()
    {
        roleQuestList.Clear();
        BasicItemList.Clear();
        if (QuestUseGoodsId != null)
        {
            QuestUseGoodsId.Clear();
            RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt -= UpdateItemEvent;
        }
        if (XBCharacterManager.GetInstance().gatherList != null)
        {
            XBCharacterManager.GetInstance().gatherList.Clear();
        }
    }

    /// <summary>
    /// Linear scan returning the first quest with the id, or null.
    /// </summary>
    public RoleQuestItem FindQuestById(int _questId)
    {
        for (int i = 0; i < roleQuestList.Count; i++)
        {
            if (roleQuestList[i].questId == _questId)
            {
                return roleQuestList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first main-type quest in list order, regardless of its state, or null.
    /// </summary>
    public RoleQuestItem FindMainQuest()
    {
        for (int i = 0; i < roleQuestList.Count; i++)
        {
            if (roleQuestList[i].questBaseItem.type == (int)QuestType.MainQuest)
            {
                return roleQuestList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Always returns a new list, empty when no quest has the type.
    /// </summary>
    public List<RoleQuestItem> FindQuestByType(int questType)
    {
        List<RoleQuestItem> _list = new List<RoleQuestItem>();
        for (int i = 0; i < roleQuestList.Count; i++)
        {
            if (roleQuestList[i].questBaseItem.type == questType)
            {
                _list.Add(roleQuestList[i]);
            }
        }
        return _list;
    }

    /// <summary>
    /// Returns the id of the first quest that has a GATHER condition with a target point whose
    /// npcId equals the template id, or 0 when none does. Example: quest 501 holding a GATHER
    /// target with npcId "g7" gives 501 for "g7".
    /// </summary>
    public int FindGatherQuestByTemplateId(string getSpriteTempleteId)
    {
        for (int i = 0; i < roleQuestList.Count; i++)
        {
            // Only Accepted quests are considered; CanAccepted, Deliver and Failed ones are
            // skipped.
            if (roleQuestList[i].state != QuestState.Accepted)
            {
                continue;
            }
            if (roleQuestList[i].roleQuestConditionItemList.Count <= 0)
            {
                continue;
            }
            for (int j = 0; j < roleQuestList[i].roleQuestConditionItemList.Count; j++)
            {
                for (int k = 0; k < roleQuestList[i].roleQuestConditionItemList[j].targetPointItems.Count; k++)
                {
                    if (roleQuestList[i].roleQuestConditionItemList[j].condType == (int)QuestCondType.GATHER &&
                            roleQuestList[i].roleQuestConditionItemList[j].targetPointItems[k].npcId == getSpriteTempleteId)
                    {
                        return roleQuestList[i].questId;
                    }
                }
                
            }
        }
        return 0;
    }

    /// <summary>
    /// Wraps a table quest as a CanAccepted entry and stamps it through AddQuest. When auto is set,
    /// the core state machine is in IN_COMBAT and CanAutoAcceptOrDeliver allows it, the accept
    /// request goes out at once; the local entry stays CanAccepted until something else changes its
    /// state.
    /// </summary>
    public void addCanAccepteQuest(QuestBaseItem quest, bool auto = true)
    {
        RoleQuestItem _roleQuestItem = new RoleQuestItem();
        _roleQuestItem.state = QuestState.CanAccepted;
        _roleQuestItem.questBaseItem = quest;
        _roleQuestItem.questId = quest.questId;
        AddQuest(_roleQuestItem);

        if (auto && SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.IN_COMBAT) &&
                CanAutoAcceptOrDeliver(quest, true))
        {
            sendAcceptQuestMessage(quest.questId);
        }
    }

    //接取或者交付任务时是否能自动接取或忘记，从表格数据 和 onpc池 判断
    public bool CanAutoAcceptOrDeliver(QuestBaseItem quest, bool bAccept = false)
    {
        //根据表格信息进行判断
        bool auto = GetBasicItemByType(quest.type).auto;
        if (!auto)
        {
            return auto;
        }

        // Accepting is automatic only when there is no accept NPC, delivering only when there is
        // no submit NPC. Example: auto row, bAccept true and acceptItem.npcId "1203" gives false;
        // an empty npcId gives true.
        if (bAccept)
        {
            if (quest.acceptItem == null ||
                 string.IsNullOrEmpty(quest.acceptItem.npcId))
            {
                return true;
            }
        }

        if (!bAccept)
        {
            if (quest.submitItem == null ||
                 string.IsNullOrEmpty(quest.submitItem.npcId))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Removes the first quest with the id only while it is still CanAccepted; an entry with that
    /// id in another state is kept.
    /// </summary>
    public void RemoveCanAccepteQues(int questId)
    {
        for (int i = 0; i < roleQuestList.Count; i++)
        {
            if (roleQuestList[i].questBaseItem.questId.Equals(questId) && roleQuestList[i].state == QuestState.CanAccepted)
            {
                roleQuestList.RemoveAt(i);
                break;
            }
        }
    }

    public void SortList()
    {
        roleQuestList.Sort(new Comparison<RoleQuestItem>(SortByQuestType));
        roleQuestList.Sort(new Comparison<RoleQuestItem>(SortByTime));
    }

    /// <summary>
    /// Ascending by numeric quest type, ties equal.
    /// </summary>
    public int SortByQuestType(RoleQuestItem a, RoleQuestItem b)
    {
        if (a.questBaseItem.type < b.questBaseItem.type) return -1;
        if (a.questBaseItem.type == b.questBaseItem.type) return 0;
        return 1;
    }

    /// <summary>
    /// Comparison used by SortList: main quests first, then quests in Deliver state, then newer
    /// timestamps first. Example: two Accepted side quests stamped 120 and 45 order as 120, 45, and
    /// a Deliver side quest stamped 10 still comes before both.
    /// </summary>
    public int SortByTime(RoleQuestItem a, RoleQuestItem b)
    {
        // Two main quests, or two quests ready to deliver, go on to the next rule.
        if (a.questBaseItem.type == (int)QuestType.MainQuest && b.questBaseItem.type != (int)QuestType.MainQuest)
        {
            return -1;
        }
        else if (b.questBaseItem.type == (int)QuestType.MainQuest && a.questBaseItem.type != (int)QuestType.MainQuest)
        {
            return 1;
        }
        if (a.state == QuestState.Deliver && b.state != QuestState.Deliver)
        {
            return -1;
        }
        else if (b.state == QuestState.Deliver && a.state != QuestState.Deliver)
        {
            return 1;
        }
        if (a.timestamp > b.timestamp) return -1;
        if (a.timestamp == b.timestamp) return 0;
        return 1;
    }

    /// <summary>
    /// Drops the list reference, so every method that iterates roleQuestList needs init to run
    /// again afterwards.
    /// </summary>
    public void release()
    {
        roleQuestList = null;
    }

    //获得Npc可接或可交任务（先进先出原则）
    public QuestBaseItem getNPCCanAcceptQuest(string _npcSpriteId, sbyte _questState)
    {
        RoleQuestItem _roleQuestItem = null;
        QuestBaseItem _questBaseItem = null;
        bool get = false;
        for (int i = 0; i < roleQuestList.Count; i++)
        {
            _roleQuestItem = roleQuestList[i];
            _questBaseItem = _roleQuestItem.questBaseItem;
            if (_questState == QuestState.CanAccepted)
            {
                if (_npcSpriteId.Equals(_questBaseItem.acceptItem.npcId))
                {
                    get = true;
                    break;
                }
            }
            else if (_questState == QuestState.Deliver)
            {
                if (_npcSpriteId.Equals(_questBaseItem.submitItem.npcId))
                {
                    get = true;
                    break;
                }
            }
        }
        if (get)
        {
            return _questBaseItem;
        }
        return null;
    }

    /// <summary>
    /// Expects a quest id that is held, since the FindQuestById result is dereferenced. CanAccepted
    /// and Deliver open the detail dialog, hiding both HUDs, resetting the NPC animation and
    /// turning NPC and player toward each other; any other state closes the detail UI instead.
    /// </summary>
    private void WillOpenQuestUI(XBNpcCharacter character, int taskId)
    {
        // These fields are filled before OpenUI receives this manager.
        curQuestId = taskId;
        RoleQuestItem execiteQuest = FindQuestById(taskId);
        curQuest = execiteQuest.questBaseItem;
        curSelectNpcCharacter = character;
        switch (execiteQuest.state)
        {
            case QuestState.Deliver:
            case QuestState.CanAccepted:
                if(ShowOrHideNpcCharacterHud != null)
                {
                    ShowOrHideNpcCharacterHud(character, false);
                    ShowOrHideNpcCharacterHud(RoleCharacter.GetInstance(), false);
                }
                character.AnimReset();
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL, this);
                RoleCharacter.GetInstance().FaceTo(character.GetTransform.position);
                character.FaceTo(RoleCharacter.GetInstance().GetTransform.position);
            break;
            default:
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL);
            break;
        }
    }

    /// <summary>
    /// Handles interaction with an NPC: its questFlag selects a deliverable quest, an acceptable
    /// quest, or the NPC's own function. Any exception is logged and not rethrown.
    /// </summary>
    public void npcController(XBNpcCharacter character, bool askNpcFunction = true)
    {
        try
        {
            if (character == null)
            {
                return;
            }

            XBNpc actor = character.NpcModel;
            // Reset before the model check so a quest from an earlier interaction is not left in
            // place when the NPC has no model.
            curQuest = null;
            if (actor == null)
            {
                return;
            }

            curSelectNpcCharacter = character;

            switch (actor.questFlag)
            {
                // When no quest matches, curQuestId stays 0 and nothing opens.
                case (int)NpcQuestFlag.QUEST_STUFF_SUBMIT:
                    curQuestId = 0;
                    curQuest = getNPCCanAcceptQuest(actor.getSpriteTempleteId, QuestState.Deliver);
                    if (curQuest != null)
                    {
                        WillOpenQuestUI(character, curQuest.questId);
                    }
                    break;
                case (int)NpcQuestFlag.QUEST_STUFF_ACCEPT:
                    curQuestId = 0;
                    curQuest = getNPCCanAcceptQuest(actor.getSpriteTempleteId, QuestState.CanAccepted);
                    if (curQuest != null)
                    {
                        WillOpenQuestUI(character, curQuest.questId);
                    }
                    break;
                default:
                    // Callers that only want quest interaction pass false to skip function and
                    // idle-talk handling.
                    if (!askNpcFunction)
                    {
                        return;
                    }
                    NpcFunctionType type = actor.npcFunctionType;
                    // WIDGET_LIFE NPCs open the function or idle-talk UI locally, only if it is
                    // not open yet; other NPCs hide HUDs, turn, and request their function list
                    // from the server.
                    if (type == NpcFunctionType.WIDGET_LIFE)
                    {
                        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.NPCFunctionOrIdleTalk))
                        {
                            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.NPCFunctionOrIdleTalk);
                        }
                        if (ShowOrHideNpcCharacterHud != null)
                        {
                            ShowOrHideNpcCharacterHud(character, false);
                            ShowOrHideNpcCharacterHud(RoleCharacter.GetInstance(), false);
                        }
                        character.AnimReset();
                        RoleCharacter.GetInstance().FaceTo(character.GetTransform.position);
                        character.FaceTo(RoleCharacter.GetInstance().GetTransform.position);
                    }
                    else
                    {
                        if (ShowOrHideNpcCharacterHud != null)
                        {
                            ShowOrHideNpcCharacterHud(character, false);
                            ShowOrHideNpcCharacterHud(RoleCharacter.GetInstance(), false);
                        }

                        RoleCharacter.GetInstance().FaceTo(character.GetTransform.position);
                        if (actor.spriteType != (int)SpriteType.SysTemp) //NPC头顶感叹号是系统的时候，角色与NPC都不朝向对方
                        {
                            character.FaceTo(RoleCharacter.GetInstance().GetTransform.position);
                        }
                        // RoleId is parsed as an int by AskNpcFunctionMessage; a non-numeric id
                        // throws and ends up in the catch below.
                        AskNpcFunctionMessage(actor.RoleId);
                    }
                    break;
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
        }
    }

    /// <summary>
    /// Wraps the type's short name in brackets, so "Main" becomes "[Main]"; a null or empty short
    /// name is returned unchanged.
    /// </summary>
    public string GetQuestNamePre(int questType)
    {
        string _namePre = GetBasicItemByType(questType).simpleName;
        if (string.IsNullOrEmpty(_namePre)) return _namePre;
        return string.Format("[{0}]", _namePre);
    }

    /// <summary>
    /// Builds the tracker text from the quest state: CanAccepted, Deliver and Failed return table
    /// descriptions at once, the latter two with a bracketed tag in front, while Accepted and any
    /// other state fall through to text built from the first condition only.
    /// </summary>
    public string getQuestStr(RoleQuestItem quest)
    {
        string result = string.Empty;
        string desStr = string.Empty;
        switch (quest.state)
        {
            case QuestState.CanAccepted:
                desStr = quest.questBaseItem.canAcceptDesc;
                return desStr;
            case QuestState.Accepted:
                break;
            case QuestState.Deliver:
                desStr = "[36A321]" + quest.questBaseItem.completeDesc;
                return desStr;
            case QuestState.Failed:
                desStr = "[AA0000]" + quest.questBaseItem.completeDesc;
                return desStr;
        }
        RoleQuestConditionItem _conditionItem = null;
        // A quest without conditions yields the empty string.
        if (quest.roleQuestConditionItemList == null || quest.roleQuestConditionItemList.Count == 0)
        {
            return desStr;
        }
        _conditionItem = quest.roleQuestConditionItemList[0];

        switch (_conditionItem.condType)
        {
            case (int)QuestCondType.NONE:
                break;
            case 1:
            case 2:
            case 3:
            case 13:
            case 16:
            case 17:
            case 33:
                if (quest.state == QuestState.Deliver)
                {
                    result = quest.questBaseItem.completeDesc;
                }
                else if (quest.state == QuestState.Accepted)
                {
                    // Progress reads description, space, current/target; condDes "Defeat wolves"
                    // with 2 of 5 gives "Defeat wolves 2/5".
                    result = _conditionItem.condDes + " " + _conditionItem.curCondNum + "/" + _conditionItem.condNum;
                }
                break;
            case (int)QuestCondType.JUMP:
                if (quest.state == QuestState.Deliver)
                {
                    result = quest.questBaseItem.completeDesc;
                }
                else if (quest.state == QuestState.Accepted)
                {
                    result = _conditionItem.condDes;
                }
                break;
            case 10:
            case 11:
                result =_conditionItem.condDes + " " + _conditionItem.curCondNum + "/" + _conditionItem.condNum;
                break;
            case (int)QuestCondType.SEARCH_GOODS:
                // The count comes live from the item manager instead of curCondNum, so the text
                // matches inventory even before UpdateQuestState runs; holding 3 of 5 gives the
                // text for key 479, the goods name and "3/5".
                int num = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(_conditionItem.goodsItem.goodsId);
                result = ManualLangCommon.GetString(479) + " " + _conditionItem.goodsItem.name + " " + num + "/" + _conditionItem.condNum;
                break;
            case (int)QuestCondType.ACTIVITY_SHOW:
                result = _conditionItem.condDes + " " + _conditionItem.curCondNum + "/" + _conditionItem.condNum;
                break;
            default:
                result = _conditionItem.condDes;
                break;

        }
        return result;
    }

    /// <summary>
    /// Remaining seconds are timeLimit minus (ceil(now) minus timestamp), floored at 0; a limit of
    /// 0 or less also returns 0. Example: limit 300, stamped at 100, now 150.2 gives 300 - (151 -
    /// 100) = 249.
    /// </summary>
    public int GetQuestTimeLimit(RoleQuestItem quest)
    {
        if (quest.questBaseItem.timeLimit <= 0)
        {
            return 0;
        }

        int sec = quest.questBaseItem.timeLimit - (Mathf.CeilToInt(Time.realtimeSinceStartup) - quest.timestamp);
        if(sec > 0)
        {
            return sec;
        }
        return 0;
    }

    /// <summary>
    /// A null entry counts as 0, an entry without a goods item returns its tokenNum, and otherwise
    /// the player's held count of that goods id is returned.
    /// </summary>
    private int GetItemNum(GoodsBaseNumItem item)
    {
        if(item == null)
            return 0;

        if(item.item == null)
            return item.tokenNum;
            
        return RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(item.item.commonItem.goodsId, false);
    }

    /// <summary>
    /// Same three cases as GetItemNum, giving an empty string, the token type name, or the goods
    /// name.
    /// </summary>
    private string GetItemName(GoodsBaseNumItem item)
    {
        if(item == null)
            return string.Empty;

        if(item.item == null)
            return CommonTools.GetTokenTypeName(item.tokenType);

        return item.item.commonItem.name;
    }

    /// <summary>
    /// taskId 0 means arrival at an NPC rather than a quest target: with an npcid the player's
    /// target is replaced by the NPC found, which may be null, and whatever target remains goes to
    /// npcController. A non-zero id reprocesses that quest if it is still held.
    /// </summary>
    public void ProcessArrived(int taskId, string npcid = null)
    {
        if (taskId == 0)
        {
            if (npcid != null)
            {
                XBActorCharacter target = XBCharacterManager.GetInstance().FindNpcBySpriteId(npcid, XBActorType.Npc);
                RoleCharacter.GetInstance().SetTarget(target);
            }
            if (RoleCharacter.GetInstance().Target != null)
            {
                npcController(RoleCharacter.GetInstance().Target as XBNpcCharacter);
            }
        }
        else
        {

            RoleQuestItem roleQuest = FindQuestById(taskId);
            if (roleQuest == null)
            {
                return;
            }
            ProcessQuest(roleQuest);
        }
    }

    /// <summary>
    /// Does nothing when no main quest is held.
    /// </summary>
    public void ProcessMainQuest()
    {
        RoleQuestItem roleQuest = FindMainQuest();
        if (roleQuest != null)
        {
            ProcessQuest(roleQuest);
        }
    }

    //统一处理任务
    public void ProcessQuest(int questId)
    {
        RoleQuestItem roleQuest = FindQuestById(questId);
        if (roleQuest == null)
        {
            Debug.Log("can not find quest id" + questId);
            return;
        }
        ProcessQuest(roleQuest);
    }

    /// <summary>
    /// Records curExecuteQuest before dispatching, because FjdxQuestGoto and PlayerQuestGoto,
    /// reached from the handlers, read it. States outside the four cases do nothing, and exceptions
    /// are logged with the quest id.
    /// </summary>
    public void ProcessQuest(RoleQuestItem roleQuest)
    {
        try
        {
            curExecuteQuest = roleQuest;
            switch (roleQuest.state)
            {
                case QuestState.CanAccepted:    //可接取任务
                    {
                        ProcessCanAcceptQuest(roleQuest);
                    }
                    break;
                case QuestState.Accepted:         //已接取
                            ProcessAcceptedQuest(roleQuest);
                    break;
                case QuestState.Deliver:         //可提交
                    ProcessDeiverQuest ( roleQuest );
                    break;
                case QuestState.Failed:          //已失败
                    ProcessFailQuest ( roleQuest );
                    break;
            }
        }
        catch (Exception e)
        {
            Debug.LogError("ProcessQuest error id:" + roleQuest.questId + " " + e.ToString());
        }
    }

    /// <summary>
    /// A failed quest is settled by sending the give-up request.
    /// </summary>
    private void ProcessFailQuest ( RoleQuestItem roleQuest )
    {
        SendGiveUpQuest ( roleQuest.questId );
    }

    /// <summary>
    /// Handles a deliverable quest in priority order: a call-style submit opens the role-head
    /// module; no submit NPC but dialog lines opens the detail UI with no NPC; no submit NPC on
    /// main or formbook quests delivers at once; otherwise the player is taken to the submit NPC,
    /// across maps if needed, and the dialog opens on arrival.
    /// </summary>
    private void ProcessDeiverQuest ( RoleQuestItem roleQuest )
    {
        string npcid = roleQuest.questBaseItem.submitItem.npcId;
        string mapid = roleQuest.questBaseItem.submitItem.mapId;
        if(roleQuest.questBaseItem.submitItem.call)
        {
            curQuestId = roleQuest.questId;
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPECIAL_UI_ADD, this);
            return;
        }

        if ( string.IsNullOrEmpty(npcid) && roleQuest.questBaseItem.submitItem.dialogItem.Count >= 1)
        {
            curSelectNpcCharacter = null;
            curQuestId = roleQuest.questId;
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL, this);
            return;
        }

        if ( string.IsNullOrEmpty ( npcid ) &&
             ( roleQuest.questBaseItem.type == (int)QuestType.MainQuest || roleQuest.questBaseItem.type == (int)QuestType.FormbookQuest ))
        {
            SendDeliverQuest ( roleQuest.questId ,roleQuest.questBaseItem.type);
            return;
        }

        XBActorCharacter target = XBCharacterManager.GetInstance().FindNpcBySpriteId(npcid, XBActorType.Npc);
        // GetMapJumpPointForCrossMap returns -Vector3.one when no jump route is known, and then a
        // path request is sent instead of navigating; an empty target map stops here.
        if ( SteinSceneManager.GetInstance().CurSceneId.Equals ( mapid ) == false )
        {
            if ( string.IsNullOrEmpty ( mapid ) ) return;
            if ( TransformPointManager.GetInstance ().GetMapJumpPointForCrossMap ( SteinSceneManager.GetInstance ().CurSceneId, mapid ) == -Vector3.one )
            {
                SendGetPath ( mapid, npcid );
                return;
            }

            RoleCharacter.GetInstance ().AutoGotoPos ( new NavSession ( Vector3.zero, NavSession.NavFlag.TaskTalk,mapid , npcid, roleQuest.questBaseItem.questId,roleQuest.questBaseItem.shortcut ), 0f );
            return;
        }
        XBCombatController controller = RoleCharacter.GetInstance().combatController;
        // The NPC is not spawned nearby, so its static map data is used: with no data the detail
        // UI opens at once, within 2 of its map position it opens too, and otherwise the player
        // walks there.
        if ( target == null )
        {
            ProtoMap.NpcSpriteViewDataItem _npcSpriteViewData = XBCharacterManager.GetInstance().FindNpcInfoBySpriteId(npcid);
            if ( _npcSpriteViewData == null)
            {
                Debug.Log("没有此npc的数据" + npcid);
                curQuestId = roleQuest.questId;
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL, this);
                return;
            }
            if ( CommonTools.IsArrive ( new Vector3 ( _npcSpriteViewData.mapX, 0, _npcSpriteViewData.mapZ ), RoleCharacter.GetInstance ().GetTransform.position, 2, 0 ) == true )
            {
                curQuestId = roleQuest.questId;
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL, this);
                return;
            }

            NavSession nav = new NavSession();
            nav.flag = NavSession.NavFlag.TaskTalk;
            nav.taskId = roleQuest.questBaseItem.questId;
            deliverNpcPos = new Vector3( _npcSpriteViewData.mapX, 0, _npcSpriteViewData.mapZ);
            nav.dest = deliverNpcPos;
            deliverNavSession = nav;
            // Auto fight, auto follow and NPC following are stopped before the move starts.
            AutoFightManager.GetInst().SetAutoFightState(false);
            AutoFollowManager.GetInst().StopAutoFollowState();
            AutoFollowNpcManager.GetInst().StopFollow();    //交任务如果没有npc ，且在护送去交任务，则停止护送
            // While a skill is being cast the move is handed to OnSkillStateChange through
            // deliverNavSession; removing before adding keeps the handler attached at most once.
            if (controller.IsCasting)
            {
                controller.CastingSkill.OnStateChange -= OnSkillStateChange;
                controller.CastingSkill.OnStateChange += OnSkillStateChange;
            }
            else
            {
                RoleCharacter.GetInstance().AutoGotoPos(nav, _npcSpriteViewData.spriteRadius);
            }
            return;
        }
        // For goods-search quests outside scene quests the inventory is checked again before
        // talking: with enough goods the NPC flag becomes QUEST_STUFF_SUBMIT, otherwise it becomes
        // QUEST_POINT and the quest goes back to Accepted.
        if(roleQuest.roleQuestConditionItemList.Count > 0
          && roleQuest.roleQuestConditionItemList[0].condType == (int)QuestCondType.SEARCH_GOODS
          && roleQuest.questBaseItem.type != (int)QuestType.SceneQuest)
        {
            int num = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(roleQuest.roleQuestConditionItemList[0].goodsItem.goodsId, false);
            if(num >= roleQuest.roleQuestConditionItemList[0].condNum)
            {
                (target as XBNpcCharacter).NpcModel.questFlag = (int)NpcQuestFlag.QUEST_STUFF_SUBMIT;
            }
            else
            {
                (target as XBNpcCharacter).NpcModel.questFlag = (int)NpcQuestFlag.QUEST_POINT;
                roleQuest.state = QuestState.Accepted;
            }
        }
        // When IsArrive reports the player is not yet at the NPC, the player walks there with the
        // NPC's id and radius; otherwise the dialog opens right away.
        if (CommonTools.IsArrive(target.GetTransform.position, RoleCharacter.GetInstance().GetTransform.position, 1, target.ActorModel.Radius) == false)
        {
            NavSession nav = new NavSession();
            nav.flag = NavSession.NavFlag.TaskTalk;
            nav.taskId = roleQuest.questBaseItem.questId;
            AutoFightManager.GetInst().SetAutoFightState(false);
            AutoFollowManager.GetInst().StopAutoFollowState();
            AutoFollowNpcManager.GetInst().StopFollow();    //交任务如果没有npc ，且在护送去交任务，则停止护送
            deliverNpcPos = target.GetTransform.position;
            nav.dest = deliverNpcPos;
            deliverNavSession = nav;

            if ( target != null && target.ActorModel != null )
            {
                nav.npcid = target.ActorModel.RoleId;
            }

            if (controller.IsCasting)
            {
                controller.CastingSkill.OnStateChange -= OnSkillStateChange;
                controller.CastingSkill.OnStateChange += OnSkillStateChange;
            }
            else
            {
                RoleCharacter.GetInstance().AutoGotoPos(nav, target.ActorModel.Radius);
            }
            return;
        }
        WillOpenQuestUI(target as XBNpcCharacter, roleQuest.questId);
    }

    /// <summary>
    /// Destination of the last held-back move, written by the deliver paths.
    /// </summary>
    Vector3 deliverNpcPos;
    /// <summary>
    /// Navigation session shared by every held-back move; each new assignment replaces the previous
    /// one, so only the latest destination is resumed.
    /// </summary>
    NavSession deliverNavSession;
    /// <summary>
    /// Handler attached to the casting skill: every state change issues deliverNavSession again,
    /// and once the cast is done it also detaches itself, so later state changes stop issuing it.
    /// </summary>
    private void OnSkillStateChange()
    {
        XBCastingSkillBase skill = RoleCharacter.GetInstance().combatController.CastingSkill;
        if (skill != null && skill.IsCastingDone)
        {
            RoleCharacter.GetInstance().combatController.CastingSkill.OnStateChange -= OnSkillStateChange;
            RoleCharacter.GetInstance().AutoGotoPos(deliverNavSession);
        }
        else
            RoleCharacter.GetInstance().AutoGotoPos(deliverNavSession);
    }

    /// <summary>
    /// Advances an accepted quest from its first condition only: a target point is chosen by
    /// condition type, a cross-map route check follows, then a switch walks, opens a module, or
    /// sends a request.
    /// </summary>
    private void ProcessAcceptedQuest(RoleQuestItem roleQuest)
    {
        if (roleQuest.roleQuestConditionItemList == null || roleQuest.roleQuestConditionItemList.Count < 1)
        {
            return;
        }

        RoleQuestConditionItem _item = roleQuest.roleQuestConditionItemList[0];

        PointItem item = null;
        // Jump conditions choose a point by distance to the player, timed search by progress
        // index, NPC relation and distance pick their point inside their own case, and every other
        // type prefers a point on the current map.
        if (_item.condType == (int)QuestCondType.NPC_JUMP)
        {
            item = GetTargetJumpPointItem(_item.targetPointItems, SteinSceneManager.GetInstance().CurSceneId);
        }
        else if (_item.condType == (int)QuestCondType.QUEST_TIMING_SEARCH)
        {
            item = GetTargetSearchEffectPointItem(_item);
        }
        else if(_item.condType == (int)QuestCondType.NPC_RELATION
            || _item.condType == (int)QuestCondType.NPC_DISTANCE)
        {
            //这两种情况下由客户端自身判断坐标 执行不同的寻路操作
            item = null;
        }
        else
        {
            item = GetTargetPointItem(_item.targetPointItems, SteinSceneManager.GetInstance().CurSceneId);
        }

        //在物品跨地图做任务的时候，有可能会有问题
        if (item != null && SteinSceneManager.GetInstance().CurSceneId.Equals(item.mapId) == false)
        {
            if(TransformPointManager.GetInstance().GetMapJumpPointForCrossMap(SteinSceneManager.GetInstance().CurSceneId, item.mapId) == -Vector3.one)
            {
                SendGetPath(item.mapId, item.npcId, item.x, item.y, item.shortcut, roleQuest.questId);
                return;
            }
        }
    
        XBCombatController controller = RoleCharacter.GetInstance().combatController;
        switch (_item.condType)
        {
            case (int)QuestCondType.NONE:
                break;
            case (int)QuestCondType.GATHER:
                // Gather navigation: when the gather object is spawned, the move is held back
                // during casting and stops at its radius; otherwise the player walks straight to
                // the point.
                NavSession _gatherNav = new NavSession();
                _gatherNav.flag = NavSession.NavFlag.TaskGather;
                _gatherNav.taskId = roleQuest.questBaseItem.questId;
                _gatherNav.mapid = item.mapId;
                _gatherNav.shortCut = item.shortcut;
                _gatherNav.npcid = item.npcId;

                XBActorCharacter gather = XBCharacterManager.GetInstance().FindNpcBySpriteId(item.npcId, XBActorType.Gather);
                if (gather != null)
                {
                    _gatherNav.dest = new Vector3(item.x, 0, item.y);
                    deliverNavSession = _gatherNav;
                    if (controller.IsCasting)
                    {
                        controller.CastingSkill.OnStateChange -= OnSkillStateChange;
                        controller.CastingSkill.OnStateChange += OnSkillStateChange;
                    }
                    else
                    {
                        RoleCharacter.GetInstance().AutoGotoPos(_gatherNav, gather.ActorModel.Radius);
                    }
                }
                else
                {
                    _gatherNav.dest = new Vector3(item.x, 0, item.y);
                    RoleCharacter.GetInstance().AutoGotoPos(_gatherNav);
                }
                break;
            case (int)QuestCondType.JUMP:   //主线地图传送任务
                // With target points, an NPC point leads to the spawned NPC or its waiting data,
                // falling back to PlayerQuestGoto when neither exists and the map differs; a point
                // without an NPC becomes a TaskSearch move. Without target points the condition
                // value is sent as an instance id.
                if (roleQuest.roleQuestConditionItemList.Count > 0)
                {
                    if (_item.targetPointItems != null && _item.targetPointItems.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(item.npcId))
                        {
                            XBActorCharacter npcTarget = XBCharacterManager.GetInstance().FindNpcBySpriteId(item.npcId, XBActorType.Npc);
                            if (npcTarget != null)
                            {
                                deliverNavSession = new NavSession(new Vector3(npcTarget.ViewTrans.position.x, 0, npcTarget.ViewTrans.position.z), NavSession.NavFlag.Npc, item.mapId,null, roleQuest.questBaseItem.questId, item.shortcut);
                                deliverNavSession.npcid = item.npcId;
                                deliverNavSession.taskId = item.questId;
                                if (controller.IsCasting)
                                {
                                    controller.CastingSkill.OnStateChange -= OnSkillStateChange;
                                    controller.CastingSkill.OnStateChange += OnSkillStateChange;
                                }
                            }else
                            {
                                ProtoMap.NpcSpriteViewDataItem _npcSpriteViewData = XBCharacterManager.GetInstance().GetNpcDataFromWaiting(item.npcId);
                                if ( _npcSpriteViewData != null)
                                {
                                    deliverNavSession = new NavSession(new Vector3(_npcSpriteViewData.mapX, 0, _npcSpriteViewData.mapZ), NavSession.NavFlag.Npc, item.mapId,null, roleQuest.questBaseItem.questId, item.shortcut);
                                    deliverNavSession.npcid = item.npcId;
                                    deliverNavSession.taskId = item.questId;
                                }
                                else
                                {
                                    if (SteinSceneManager.GetInstance().CurSceneId.Equals(item.mapId) == false)
                                    {
                                        PlayerQuestGoto(item.mapId, item.npcId);
                                    }
                                    return;
                                }
                            }
                        }
                        else
                        {
                            deliverNavSession = new NavSession(new Vector3(item.x, 0, item.y), NavSession.NavFlag.TaskSearch, item.mapId, null, roleQuest.questBaseItem.questId, item.shortcut);
                        }
                        RoleCharacter.GetInstance().AutoGotoPos(deliverNavSession);
                    }
                    else
                    {
                        //进入副本本
                        ProtoInstance.C0620_InstancePanelReqMessage instanceMsg = new ProtoInstance.C0620_InstancePanelReqMessage();
                        instanceMsg.instanceId = roleQuest.roleQuestConditionItemList[0].value;
                        Notification notification = GameServerHelper.GetInstance().GetMessage((int)UserShowCmd.INTANCE);
                        (notification as IMessage).SetData(instanceMsg);
                        GameServerHelper.GetInstance().SendMessage(notification);
                    }
                }
                else
                {
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSmallMap.MODULE_ID, XBModuleDefine.DefineSmallMap.UI_WorldMap);
                }
                break;
            // Sends a condition help request with the quest id, the same request several other
            // cases and the default send.
            case (int)QuestCondType.HELP_NPC_KILL:
                ProtoQuest.C0593_QuestCondHelpReqMessage reqMsg = new ProtoQuest.C0593_QuestCondHelpReqMessage();
                reqMsg.questId = roleQuest.questId;
                Notification msg = GameServerHelper.GetInstance().GetMessage(593);
                (msg as IMessage).SetData(reqMsg);
                GameServerHelper.GetInstance().SendMessage(msg);
                break;
            case (int)QuestCondType.FORCE_FIGHT_MAP_REFRESH:
            // Walks to the chosen point only when one exists, holding the move back during
            // casting.
            case (int)QuestCondType.QUEST_TIMING_SEARCH:
                if (item != null)
                {
                    deliverNavSession = new NavSession(new Vector3(item.x, 0, item.y), NavSession.NavFlag.TaskSearch, item.mapId, null, roleQuest.questBaseItem.questId, item.shortcut);
                    if (controller.IsCasting)
                    {
                        controller.CastingSkill.OnStateChange -= OnSkillStateChange;
                        controller.CastingSkill.OnStateChange += OnSkillStateChange;
                    }
                    else
                    {
                        RoleCharacter.GetInstance().AutoGotoPos(deliverNavSession);
                    }
                }
                break;
            // Sends the exploration request for the quest instead of navigating.
            case 9:
                sendSearchMessage(roleQuest.questId);
                break;
            case 1:
            case 3:
            case 11:
            case 13:
            case 33:
                // These condition types walk to the point with a TaskKill session that carries the
                // point's npc id; the move is held back during casting.
                deliverNavSession = new NavSession(new Vector3(item.x, 0, item.y), NavSession.NavFlag.TaskKill, item.mapId, item.npcId, roleQuest.questBaseItem.questId, item.shortcut);
                if (controller.IsCasting)
                {
                    controller.CastingSkill.OnStateChange -= OnSkillStateChange;
                    controller.CastingSkill.OnStateChange += OnSkillStateChange;
                }
                else
                {
                    RoleCharacter.GetInstance().AutoGotoPos(deliverNavSession);
                }
                break;
            case (int)QuestCondType.SEARCH_GOODS:   //寻找物品
                //如果达到，就交任务，没有达到。1 由表格参数决定 打开container面板一件跳转消耗品，2普通的，跳转商城
                int itemNum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(_item.goodsItem.goodsId, false);
                // With enough goods, a quest with no accept NPC is delivered at once; otherwise,
                // outside scene quests, the state becomes Deliver and ProcessQuest routes it into
                // ProcessDeiverQuest. A scene quest with enough goods does nothing here.
                if (itemNum >= _item.condNum)
                {
                    if (string.IsNullOrEmpty(roleQuest.questBaseItem.acceptItem.npcId))
                    {
                        SendDeliverQuest( roleQuest.questId,roleQuest.questBaseItem.type);
                    }
                    else if(roleQuest.questBaseItem.type != (int)QuestType.SceneQuest)
                    {
                        roleQuest.state = QuestState.Deliver;
                        ProcessQuest(roleQuest.questId);
                        break;
                    }
                }
                else
                {
                    // A value of 0 only shows an alert built from text 481 with the goods name,
                    // held count and needed count, such as name, 2, 5; any other value is sent as
                    // the go id together with the goods id.
                    if (_item.value == 0)
                    {
                        string info = string.Format(ManualLangCommon.GetString(481), _item.goodsItem.name, itemNum, _item.condNum);
                        AlertHelper.Text(info);
                    }
                    else
                    {
                        //打开跳转商店的界面
                        C1021_ProceedGoReqMessage reqProctMsg = new C1021_ProceedGoReqMessage();
                        Notification notification = GameServerHelper.GetInstance().GetMessage((int)UserShowCmd.PROCEED);
                        reqProctMsg.goId = _item.value;
                        reqProctMsg.goodsId = _item.goodsItem.goodsId;
                        (notification as IMessage).SetData(reqProctMsg);
                        GameServerHelper.GetInstance().SendMessage(notification);
                    }
                }
                break;
            case (int)QuestCondType.SMALLGAME:      //小游戏
                // The condition value is passed on as the request id.
                GetSmallGames(_item.value);
                break;
            case (int)QuestCondType.MAP_UNLOCK_SPRITE_SEARCH:
                Notification msgGrade = GameServerHelper.GetInstance().GetMessage((int)ProtoCommon.UserShowCmd.GRADE_PANEL);
                C0771_GradeReqMessage reqGradeMsg = new ProtoGrade.C0771_GradeReqMessage();
                (msgGrade as IMessage).SetData(reqGradeMsg);
                GameServerHelper.GetInstance().SendMessage(msgGrade);
                break;
            case (int)QuestCondType.ACHIEVE_VIEW:
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Achieve, _item.value);
                break;
            case (int)QuestCondType.LIFESKILL:               //生活技能
                // The condition value selects a bag tab or the life skill UI; values without a
                // case do nothing.
                switch (_item.value)
                {
                    case 1:
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.UI_RoleBag, (int)BackpackTabEnum.equipTab);
                        break;
                    case 2:
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.UI_RoleBag, (int)BackpackTabEnum.gemTab);
                        break;
                    case 3:
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.UI_RoleBag, (int)BackpackTabEnum.matTab);
                        break;
                    case 5:
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.UI_RoleBag, (int)BackpackTabEnum.consumTab);
                        break;
                    case 6:
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.UI_RoleBag, (int)BackpackTabEnum.tpTab);
                        break;
                    case 8:
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLifeSkill.MODULE_ID, XBModuleDefine.DefineLifeSkill.UI_BG, "1");
                        break;
                }
                break;
            case (int)QuestCondType.SYSTEM_QUESTSINGLE:       //系统单个
                // The condition value picks which module to open or which panel request to send;
                // values without a case do nothing.
                switch (_item.value)
                {
                    case 1:
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.SHAPE_MAIN, 4);
                        break;
                    case 2:
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBrushMan.MODULE_ID, XBModuleDefine.DefineBrushMan.UI_MAIN);
                        break;
                    case 3:
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBrushMan.MODULE_ID, XBModuleDefine.DefineBrushMan.UI_MAIN);
                        break;
                    case 4:
                        Notification notification = GameServerHelper.GetInstance().GetMessage((int)ProtoCommon.UserShowCmd.SKILL_PANEL);
                        C0630_SkillPanelReqMessage skillReqMsg = new ProtoSkill.C0630_SkillPanelReqMessage();
                        skillReqMsg.type = (int)SkillUIOpenOpType.OpenSkillType;
                        (notification as IMessage).SetData(skillReqMsg);
                        GameServerHelper.GetInstance().SendMessage(notification);
                        break;
                    case 5:
                        Notification notificationskillReq = GameServerHelper.GetInstance().GetMessage((int)ProtoCommon.UserShowCmd.SKILL_PANEL);
                        C0630_SkillPanelReqMessage skillRequestMsg = new ProtoSkill.C0630_SkillPanelReqMessage();
                        skillRequestMsg.type = (int)SkillUIOpenOpType.OpenGeniusType;
                        (notificationskillReq as IMessage).SetData(skillRequestMsg);
                        GameServerHelper.GetInstance().SendMessage(notificationskillReq);
                        break;
                    case 6:
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.SHAPE_MAIN, 3);
                        break;
                    case 7:
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_BG, 4);
                        break;
                    case 8:     //静心问答
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAnswer.MODULE_ID, XBModuleDefine.DefineAnswer.UI_MAIN);
                        Notification seanceNotification = GameServerHelper.GetInstance().GetMessage((int)ProtoCommon.UserShowCmd.SEANCE_PANEL);
                        C0870_SeancePanelReqMessage seanceMsg = new ProtoSeance.C0870_SeancePanelReqMessage();
                        (seanceNotification as IMessage).SetData(seanceMsg);
                        GameServerHelper.GetInstance().SendMessage(seanceNotification);
                        break;
                    case 9:
                        ZoneServerRequeset.SendZoneRequest(null);
                        break;
                    case 10:
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAnQi.MODULE_ID, 1);
                        break;
                    case 11:
                        // Opens the fellow UI with 1 when any fellow in mFellowList is active,
                        // else with 0.
                        if (FellowManager.GetInst().mFellowList.Find(o => o.active) != null)
                        {
                            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_MAIN, 1);
                        }
                        else
                        {
                            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_MAIN, 0);
                        }
                        break;
                    case 12:
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_BOOK);
                        break;
                    case 14:
                        if (FellowManager.GetInst().mFellowList.Find(o => o.active) != null)
                        {
                            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_MAIN, 2);
                        }
                        else
                        {
                            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_MAIN, 0);
                        }
                        break;
                    case 15:
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAsynchronousArena.MODULE_ID, XBModuleDefine.DefineAsynchronousArena.UI_MAIN);
                        break;
                    case 16:
                        Notification transitNotification = GameServerHelper.GetInstance().GetMessage((int)UserShowCmd.TRANSIT);
                        C2630_TransitPanelRespMessage transitMsg = new ProtoTransit.C2630_TransitPanelRespMessage();
                        (transitNotification as IMessage).SetData(transitMsg);
                        GameServerHelper.GetInstance().SendMessage(transitNotification);
                        break;
                    case 17:
                        ProtoQuest.C0593_QuestCondHelpReqMessage condHelpReqMsg = new ProtoQuest.C0593_QuestCondHelpReqMessage();
                        condHelpReqMsg.questId = roleQuest.questId;
                        Notification condHelpMsg = GameServerHelper.GetInstance().GetMessage(593);
                        (condHelpMsg as IMessage).SetData(condHelpReqMsg);
                        GameServerHelper.GetInstance().SendMessage(condHelpMsg);
                        break;
                    case 18:    //追踪对应NPC

                        // Uses the first target point when there is one, else the point chosen
                        // earlier; z is used as the height component for this move.
                        if (_item.targetPointItems != null && _item.targetPointItems.Count >= 1)
                        {
                            item = _item.targetPointItems[0];
                        }

                        if (item == null)
                        {
                            return;
                        }
                        RoleCharacter.GetInstance().AutoGotoPos(new NavSession(new Vector3(item.x, item.z, item.y),
                                                                               NavSession.NavFlag.Npc, item.mapId, item.npcId,0,item.shortcut), 0f);
                        break;
                    case 19:
                        // Opens the star tab only when at least one soul can be starred; otherwise
                        // an alert is shown.
                        if (SoulManager.GetInstance().GetCanStarUpSoulList().Count > 0)
                        {
                            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_MAIN, (int)SoulTabType.StarMethodTab);
                        }
                        else
                        {
                            AlertHelper.Text(ManualLangCommon.GetString(1000836));
                        }
                        break;
                
                    case 20:
                        Notification Partnershipinfo = GameServerHelper.GetInstance().GetMessage((int)UserShowCmd.PARTNERHIP_INTO);
                        C1851_PartnershipIntoReqMessage msg851 = new ProtoPartnership.C1851_PartnershipIntoReqMessage();
                        (Partnershipinfo as IMessage).SetData(msg851);
                        GameServerHelper.GetInstance().SendMessage(Partnershipinfo);
                        break;
                    case (int)QuestCondValueType.GODWEAPON_OPEN:
                        Notification godWeapon = GameServerHelper.GetInstance().GetMessage((int)UserShowCmd.GODWEAPON_INTO);
                        C1430_GodWeaponPanelReqMessage msg1430 = new ProtoGodWeapon.C1430_GodWeaponPanelReqMessage();
                        (godWeapon as IMessage).SetData(msg1430);
                        GameServerHelper.GetInstance().SendMessage(godWeapon);
                        break;
                    case 22:
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.UI_RoleBag, 3);
                        break;
                }
                break;
            case (int)QuestCondType.ACTIVITY_SHOW:            //活动       
                ProtoActivity.C4001_ActivityInfoReqMessage req4001Msg = new ProtoActivity.C4001_ActivityInfoReqMessage();
                req4001Msg.id = _item.value;
                Notification activityMsg = GameServerHelper.GetInstance().GetMessage((int)UserShowCmd.ACTIVITY_INFO);
                (activityMsg as IMessage).SetData(req4001Msg);
                GameServerHelper.GetInstance().SendMessage(activityMsg);
                break;
            case (int)QuestCondType.GUILD_SHOW:       //门派//条件是个double类型  
                ProtoGuild.C1700_GuildDetailReqMessage req1700Msg = new ProtoGuild.C1700_GuildDetailReqMessage();
                Notification guidMsg = GameServerHelper.GetInstance().GetMessage((int)UserShowCmd.GULID_DETAIL);
                (guidMsg as IMessage).SetData(req1700Msg);
                GameServerHelper.GetInstance().SendMessage(guidMsg);
                break;
            case (int)QuestCondType.JUMP_FJDX:
                FjdxQuestGoto();
                break;
            case (int)QuestCondType.PALACE_INFO_SHOW:       //王谷全部难度的 条件2
                Notification msgClimb = GameServerHelper.GetInstance().GetMessage((int)UserShowCmd.CLIMB_PANEL);
                C0260_ClimbPanelReqMessage reqClimbMsg = new ProtoClimb.C0260_ClimbPanelReqMessage();
                reqClimbMsg.activityId = (int)ActivityID.WANGGU;
                reqClimbMsg.id = _item.value;
                (msgClimb as IMessage).SetData(reqClimbMsg);
                GameServerHelper.GetInstance().SendMessage(msgClimb);
                break;
            case (int)QuestCondType.NPC_JUMP:
                //连锁寻路jumppoint
                deliverNavSession = new NavSession(new Vector3(item.x, item.z, item.y), NavSession.NavFlag.TaskJump, item.mapId, null, roleQuest.questBaseItem.questId, item.shortcut);
                // The jump point is used with z as height, and the move is held back during
                // casting.
                if (controller.IsCasting)
                {
                    controller.CastingSkill.OnStateChange -= OnSkillStateChange;
                    controller.CastingSkill.OnStateChange += OnSkillStateChange;
                }
                else
                {
                    RoleCharacter.GetInstance().AutoGotoPos(deliverNavSession);
                }
                break;
            case (int)QuestCondType.NPC_DIALOG:
                // A dialog condition is treated as done here: the quest is switched to Deliver and
                // handed straight to the delivery flow.
                roleQuest.state = QuestState.Deliver;
                ProcessDeiverQuest(roleQuest);
                break;
            case (int)QuestCondType.NPC_RELATION:
            case (int)QuestCondType.NPC_DISTANCE:
            {

                // item was left null above for these types, so the first target point is the only
                // source; with none nothing happens.
                if (_item.targetPointItems != null && _item.targetPointItems.Count >= 1)
                {
                    item = _item.targetPointItems[0];
                }

                if (item == null)
                {
                    return;
                }

                // On the same map the player walks to the NPC's static map position, with an alert
                // when no data exists; on another map a transfer is requested with a session whose
                // flag and rightFlag are both NpcRelation.
                if ( SteinSceneManager.GetInstance().CurSceneId.Equals(item.mapId) )
                {
                    NpcSpriteViewDataItem npc = XBCharacterManager.GetInstance().FindNpcInfoBySpriteId(item.npcId);
                    if (npc == null)
                    {
                        AlertHelper.Text(ManualLangCommon.GetString(1001116));
                        return;
                    }
                    Vector3 position = new Vector3(npc.mapX, 0, npc.mapZ);
                    //特殊走遇见
                    RoleCharacter.GetInstance().AutoGotoPos(new NavSession(position,NavSession.NavFlag.NpcRelation, item.mapId, item.npcId, roleQuest.questBaseItem.questId, 1), 0f);

                }else 
                {
                    //特殊下马
                    NavSession session = new NavSession();
                    session.flag = NavSession.NavFlag.NpcRelation;
                    session.rightFlag = NavSession.NavFlag.NpcRelation;
                    session.mapid = item.mapId;
                    session.npcid = item.npcId;
                    session.taskId = roleQuest.questBaseItem.questId;
                    MapCommon.SendTrans(item.mapId, session);
                }
            }    
                break;
            case (int)QuestCondType.GOTO_CAMERA:
                // Walks to the point with a TaskCamera session carrying npc id, map and shortcut.
                NavSession cameraSession = new NavSession();
                cameraSession.flag = NavSession.NavFlag.TaskCamera;
                cameraSession.taskId = roleQuest.questBaseItem.questId;
                cameraSession.mapid = item.mapId;
                cameraSession.shortCut = item.shortcut;
                cameraSession.npcid = item.npcId;
                cameraSession.dest = new Vector3(item.x, 0, item.y);
                RoleCharacter.GetInstance().AutoGotoPos(cameraSession);
                break;
            case (int)QuestCondType.LINGTIAN_COMPOSE_SEED:       //灵田配种
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_MAIN, roleQuest.questBaseItem.questId);
                break;
            case (int)QuestCondType.GOTO_ACTIVE_ORGAN:

                // Like the relation case: the first target point if present; on the same map the
                // player walks to (x, z, y), and on another map a transfer is requested with that
                // destination in the session.
                if (_item.targetPointItems != null && _item.targetPointItems.Count >= 1)
                {
                    item = _item.targetPointItems[0];
                }

                if (item == null)
                {
                    return;
                }

                if (SteinSceneManager.GetInstance().CurSceneId.Equals(item.mapId))
                {
                    Vector3 position = new Vector3(item.x, item.z, item.y);
                    RoleCharacter.GetInstance().AutoGotoPos(new NavSession(position,
                                                                           NavSession.NavFlag.GotoActiveOrgan, item.mapId, item.npcId, roleQuest.questBaseItem.questId, 1), 0f);
                }else {
                    NavSession navForBigMap = new NavSession();
                    navForBigMap.flag = NavSession.NavFlag.GotoActiveOrgan;
                    navForBigMap.rightFlag = NavSession.NavFlag.GotoActiveOrgan;
                    navForBigMap.mapid = item.mapId;
                    navForBigMap.dest = new Vector3(item.x, item.z, item.y);
                    navForBigMap.taskId = roleQuest.questBaseItem.questId;
                    MapCommon.SendTrans(item.mapId, navForBigMap);
                }

                break;
            case (int)QuestCondType.GOTO_ADVENTURE:
                //完成副本挖宝需要跳转到约定的地图，要在接任务的地图做任务否则完成不了
                if (SteinSceneManager.GetInstance().CurSceneId.Equals(roleQuest.questBaseItem.acceptItem.mapId) == false)
                {
                    // Away from the accept map only a condition help request is sent.
                    ProtoQuest.C0593_QuestCondHelpReqMessage helpReq = new ProtoQuest.C0593_QuestCondHelpReqMessage();
                    helpReq.questId = roleQuest.questId;
                    Notification helpNf = GameServerHelper.GetInstance().GetMessage(593);
                    (helpNf as IMessage).SetData(helpReq);
                    GameServerHelper.GetInstance().SendMessage(helpNf);
                    break;
                }

                //到指定NPC身边，如果NPC死亡则去找协助任务的NPC
                string npcid = _item.guardNpcId;
                // The guard is looked up as a Monster actor; when it is absent help is requested,
                // otherwise the player starts following it.
                XBActorCharacter actorChar = XBCharacterManager.GetInstance().FindNpcBySpriteId(npcid, XBActorType.Monster);
                if (actorChar == null)
                {
                    ProtoQuest.C0593_QuestCondHelpReqMessage helpReq = new ProtoQuest.C0593_QuestCondHelpReqMessage();
                    helpReq.questId = roleQuest.questId;
                    Notification helpNf = GameServerHelper.GetInstance().GetMessage(593);
                    (helpNf as IMessage).SetData(helpReq);
                    GameServerHelper.GetInstance().SendMessage(helpNf);
                    break;
                }
                AutoFollowNpcManager.GetInst().StartFellow(npcid);
                break;
            case (int)QuestCondType.STUDYCORE_SHARE:
                break;
            case (int)QuestCondType.BUILD_RELATION_OPEN:
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN, "master");
                break;
            case (int)QuestCondType.CHAT_FRIEND:
            case (int)QuestCondType.CHAT_WORLD:
                ProtoFriend.C1201_FriendPanelReqMessage msg1201 = new ProtoFriend.C1201_FriendPanelReqMessage();
                Notification msgfriend = GameServerHelper.GetInstance().GetMessage((int)UserShowCmd.FRIEND_PANEL);
                (msgfriend as IMessage).SetData(msg1201);
                GameServerHelper.GetInstance().SendMessage(msgfriend);
                break;
            case 37:
            case 38:
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_MAIN, 5);
                break;
            case (int)QuestCondType.SOUL_REBOOT:
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_MAIN);
                break;
            case (int)QuestCondType.SOUL_REFINE:
                // Refining needs at least one soul; otherwise an alert is shown.
                if (SoulManager.GetInstance().GetSoulCount() > 0)
                {
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_MAIN, (int)SoulTabType.RefinTab);
                }
                else
                {
                    AlertHelper.Text(ManualLangCommon.GetString(1000832));
                }
                break;
            case (int)QuestCondType.SOUL_BATTLE:
                ProtoQuest.C0593_QuestCondHelpReqMessage manmachineReqMsg = new ProtoQuest.C0593_QuestCondHelpReqMessage();
                manmachineReqMsg.questId = roleQuest.questId;
                Notification helpManmachineMsg = GameServerHelper.GetInstance().GetMessage(593);
                (helpManmachineMsg as IMessage).SetData(manmachineReqMsg);
                GameServerHelper.GetInstance().SendMessage(helpManmachineMsg);
                break;
            case (int)QuestCondType.PARTNER_LIST:
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_MAIN, 1);
                break;
            case (int)QuestCondType.MARKET_LOOK:
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAuction.MOUDLE_ID, XBModuleDefine.DefineAuction.UI_ActionMainUI, (int)MarketPanelType.Shop);
                break;
            case (int)QuestCondType.NEWGIFT_SHOW:
            // Unlisted condition types also send the condition help request.
            default:
                ProtoQuest.C0593_QuestCondHelpReqMessage helpReqMsg = new ProtoQuest.C0593_QuestCondHelpReqMessage();
                helpReqMsg.questId = roleQuest.questId;
                Notification helpMsg = GameServerHelper.GetInstance().GetMessage(593);
                (helpMsg as IMessage).SetData(helpReqMsg);
                GameServerHelper.GetInstance().SendMessage(helpMsg);
                break;
        }
    }

    /// <summary>
    /// Needs curExecuteQuest set and acts only when its id is non-zero and its first condition has
    /// a target point; the player walks to that point's x and y on its map with the Fjdx flag.
    /// </summary>
    public void FjdxQuestGoto()
    {
        //直接寻路到登江东大门口 找GM
        if (curExecuteQuest.questId != 0 && curExecuteQuest.roleQuestConditionItemList.Count > 0 &&
                curExecuteQuest.roleQuestConditionItemList[0].targetPointItems.Count > 0)
        {
            Vector3 destPos = new Vector3(curExecuteQuest.roleQuestConditionItemList[0].targetPointItems[0].x, 0, curExecuteQuest.roleQuestConditionItemList[0].targetPointItems[0].y);
            RoleCharacter.GetInstance().AutoGotoPos(new NavSession(destPos, NavSession.NavFlag.Fjdx, 
                                                                   curExecuteQuest.roleQuestConditionItemList[0].targetPointItems[0].mapId ,null, 0, 1));
        }
    }

    //引路跳转到新地图，去接某个NPC
    private void PlayerQuestGoto(string acceptMapid, string acceptNpcid)
    {
        // Takes quest id and shortcut from curExecuteQuest; with no known jump route it asks the
        // server for a path instead.
        if (TransformPointManager.GetInstance().GetMapJumpPointForCrossMap(SteinSceneManager.GetInstance().CurSceneId, acceptMapid) == -Vector3.one)
        {
            SendGetPath(acceptMapid, acceptNpcid);
        }
        else
        {
            RoleCharacter.GetInstance().AutoGotoPos ( new NavSession ( Vector3.zero, NavSession.NavFlag.TaskTalk, acceptMapid, acceptNpcid
                                                                       , curExecuteQuest.questId,curExecuteQuest.questBaseItem.shortcut), 0f);
        }
    }

    /// <summary>
    /// Picks the point whose index equals current progress, clamped to the last point. Example:
    /// with 3 points, curCondNum 1 gives points[1] and curCondNum 5 gives points[2]. The list must
    /// hold at least one point.
    /// </summary>
    public PointItem GetTargetSearchEffectPointItem( RoleQuestConditionItem pConditionItem )   //特殊处理
    {
        PointItem temp;
        //坐标顺序按找条件中出现顺序排
        if (pConditionItem.curCondNum < pConditionItem.targetPointItems.Count)
        {
            temp = pConditionItem.targetPointItems[pConditionItem.curCondNum];
        }
        else
        {
            temp = pConditionItem.targetPointItems[pConditionItem.targetPointItems.Count-1];
        }
        return temp;
    }

    /// <summary>
    /// Prefers the first point on the given scene, else returns the first point; null or empty
    /// input gives null. Callers that need a point on this map, such as AddTaskSearchEff, check the
    /// map again because the fallback can lie elsewhere.
    /// </summary>
    private PointItem GetTargetPointItem(List<PointItem> pointitems, string sceneId)
    {
        if (pointitems == null || pointitems.Count <= 0)
        {
            return null;
        }

        for (int i = 0; i < pointitems.Count; i++)
        {
            if (pointitems[i].mapId == sceneId)
                return pointitems[i];
        }
        return pointitems[0];
    }

    /// <summary>
    /// If the first point is on another map it is returned; on this map the first point before the
    /// last one that lies within 10 of the player, reading (x, z, y) as world coordinates, is
    /// chosen, else the first. Example: player at the origin, points[0] 20 away and points[1] 6
    /// away gives points[1]. Expects a non-empty list.
    /// </summary>
    private PointItem GetTargetJumpPointItem(List<PointItem> pointitems, string sceneId)
    {
        if (pointitems[0].mapId != sceneId)
        {
            return pointitems[0];
        }
        for (int i = 0; i < pointitems.Count - 1; i++)
        {
            if (Vector3.Distance(new Vector3(pointitems[i].x, pointitems[i].z, pointitems[i].y), RoleCharacter.GetInstance().GetTransform.position) < 10)
            {
                return pointitems[i];
            }
        }
        return pointitems[0];
    }

    /// <summary>
    /// Handles an acceptable quest: call-style opens the role-head module, no accept NPC sends the
    /// accept request directly, the literal "myself" opens the detail UI without an NPC, another
    /// map goes through a jump route or a path request, and on this map the player walks to the NPC
    /// or the dialog opens when already there.
    /// </summary>
    private void ProcessCanAcceptQuest ( RoleQuestItem roleQuest )
    {
        string npcid = roleQuest.questBaseItem.acceptItem.npcId;
        string mapid = roleQuest.questBaseItem.acceptItem.mapId;
        if (roleQuest.questBaseItem.acceptItem.call == true)
        {
            curQuestId = roleQuest.questId;
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPECIAL_UI_ADD, this);
            return;
        }
        if (string.IsNullOrEmpty(npcid))
        {
            sendAcceptQuestMessage(roleQuest.questBaseItem.questId);
            return;
        }
        if ( npcid.Equals("myself") )
        {
            curSelectNpcCharacter = null;
            curQuestId = roleQuest.questId;
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL, this);
            return;
        }
        //1.在本地图接某个Npc 不在本地图 可能需要跳转。寻路到增加的接任务寻路接口
        if ( SteinSceneManager.GetInstance().CurSceneId.Equals(mapid) == false )
        {
            if(TransformPointManager.GetInstance().GetMapJumpPointForCrossMap(SteinSceneManager.GetInstance().CurSceneId,mapid) == -Vector3.one)
            {
                SendGetPath(mapid, npcid);
                return;
            }
            RoleCharacter.GetInstance().AutoGotoPos(new NavSession(Vector3.zero, NavSession.NavFlag.TaskTalk, mapid, npcid
                                                                   , roleQuest.questBaseItem.questId, roleQuest.questBaseItem.shortcut));
            return;
        }

        XBActorCharacter target = XBCharacterManager.GetInstance().FindNpcBySpriteId(npcid, XBActorType.Npc);
        // When the NPC is not spawned its static data is used, with "-1" as the session map and
        // the sprite radius as the stop distance.
        if (target == null)
        {
            ProtoMap.NpcSpriteViewDataItem _npcSpriteViewData = XBCharacterManager.GetInstance().FindNpcInfoBySpriteId(npcid);
            if (_npcSpriteViewData == null)
            {
                Debug.Log("没有此npc的数据"+npcid);
                curQuestId = roleQuest.questId;
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL, this);
                return;
            }
            if (CommonTools.IsArrive(new Vector3(_npcSpriteViewData.mapX, 0, _npcSpriteViewData.mapZ), RoleCharacter.GetInstance().GetTransform.position, 2, 0))
            {
                curQuestId = roleQuest.questId;
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL 
                                                        , this);
                return;
            }
            //寻路
                RoleCharacter.GetInstance().AutoGotoPos ( new NavSession ( new Vector3 ( _npcSpriteViewData.mapX, 0, _npcSpriteViewData.mapZ )
                                                                           , NavSession.NavFlag.TaskTalk, "-1" , null, roleQuest.questBaseItem.questId), _npcSpriteViewData.spriteRadius);
        }
        else
        {
            if (CommonTools.IsArrive(target.GetTransform.position, RoleCharacter.GetInstance().GetTransform.position, 1, target.ActorModel.Radius) == false)
            {

                RoleCharacter.GetInstance().AutoGotoPos ( new NavSession ( target.GetTransform.position, NavSession.NavFlag.TaskTalk, "-1",
                                                                           target.ActorModel.RoleId, roleQuest.questBaseItem.questId), target.ActorModel.Radius );
            }
            else
            {
                WillOpenQuestUI(target as XBNpcCharacter, roleQuest.questId);
            }
        }
    }

    /// <summary>
    /// Walks to an NPC by map and id only; the destination vector is zero.
    /// </summary>
    public void ProcessNpcByPoint(PointItem pItem)
    {
        string npcid = pItem.npcId;
        string mapid = pItem.mapId;

        RoleCharacter.GetInstance().AutoGotoPos ( new NavSession ( Vector3.zero, NavSession.NavFlag.Npc, mapid, npcid ), 0f );
    }

    //收的时候需要带任务ID
    public bool GetQuestNpc(Vector3 pos, int questid, string npcid = null)
    {
        // Looks up the character that FindCharacterByTemplateIdAndPos returns for 1, the position
        // and the npc id; when found its quest dialog opens and true is returned.
        ASteinCharacterBase target = SteinCharacterManager.GetInstance().FindCharacterByTemplateIdAndPos(1, pos, npcid);
        if ( target != null )
        {
            WillOpenQuestUI(target as XBNpcCharacter, questid);
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Gathers near a destination for a held GATHER quest: the gather point supplies the template
    /// id, and if the first condition carries a death action the action and sound play first and
    /// the request waits for the timer; otherwise it is sent at once. An unknown taskId leaves the
    /// template id empty.
    /// </summary>
    public void GetNearGatherItem(Vector3 dest , int taskId)
    {
        bool hold = false;
        string templateId = string.Empty;
        int index = 0;
        for(int i = 0; i < roleQuestList.Count; i++)
        {
            //计算附近
            if (roleQuestList[i].questId == taskId && roleQuestList[i].questBaseItem.questCondType == (int)QuestCondType.GATHER)
            {
                //动态获取实例中的对象
                PointItem gatherItem = GetTargetPointItem(roleQuestList[i].roleQuestConditionItemList[0].targetPointItems, SteinSceneManager.GetInstance().CurSceneId);
                templateId = gatherItem.npcId;
                if (roleQuestList[i].roleQuestConditionItemList[0].otherItem != null && roleQuestList[i].roleQuestConditionItemList[0].otherItem.deathActionId > 0)
                {
                    index = i;
                    hold = true;
                }
                break;
            }
        }
        // The gather object is looked up with 3, the destination and the template id; when it is
        // missing nothing is sent.
        ASteinCharacterBase target = SteinCharacterManager.GetInstance().FindCharacterByTemplateIdAndPos(3, dest, templateId);
        if (target != null)
        {
            if (!hold)
            {
                sendGatherMessage(taskId, templateId);
            }
            else
            {
                AudioManager.GetInstance().PlayNpcSound(roleQuestList[index].roleQuestConditionItemList[0].otherItem.voiceId);
                target.AnimPlayAction(roleQuestList[index].roleQuestConditionItemList[0].otherItem.deathActionId);
                // The timer callback has no arguments for these, so the ids are kept in fields; a
                // second delayed gather before the timer ends overwrites them.
                tempGatherId = taskId;
                tempGatherTemplateId = templateId;
                // The timer and its handler are created once and reused, keeping a single
                // subscription.
                if (gatherDelayTimer == null)
                {
                    gatherDelayTimer = SteinTimer.GenerateCountDownTimer();
                    gatherDelayTimer.OnSteinTimerEvent += GatherTimerEvent;
                }
                gatherDelayTimer.StartTimer(2, 1);
                // Clears the player's target and marks the gather object unselectable for the
                // delay.
                RoleCharacter.GetInstance().SetTarget(null);
                (target.CharacterModel as XBGather).CanBeSelected = false;
            }
        }
    }

    private SteinTimer gatherDelayTimer;
    int tempGatherId = 0;
    string tempGatherTemplateId = string.Empty;

    /// <summary>
    /// Only END_TIME sends the stored gather request; other timer events are ignored.
    /// </summary>
    private void GatherTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.END_TIME)
        {
            sendGatherMessage(tempGatherId, tempGatherTemplateId);
        }
    }

    /// <summary>
    /// Restores the HUDs hidden when a dialog opened: the player's always, the NPC's only when it
    /// is given and still has a model.
    /// </summary>
    public void QuestOverShowNpcHud(XBNpcCharacter npc)
    {
        if (ShowOrHideNpcCharacterHud != null)
        {
            ShowOrHideNpcCharacterHud(RoleCharacter.GetInstance(), true);
            if (npc != null && npc.ActorModel != null)
            {
                ShowOrHideNpcCharacterHud(npc, true);
            }
        }
    }

    /// <summary>
    /// True when any held quest, in any state, has a JUMP condition type.
    /// </summary>
    public bool HavaInstanceTypeQuest()
    {
        for (int i = 0; i < roleQuestList.Count; i++)
        {
            if (roleQuestList[i].questBaseItem.questCondType == (int)QuestCondType.JUMP)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the quest id of the first search effect within 3 of the position on both x and z, a
    /// square with height ignored, else 0. Example: (10, 0, 5) matches an effect at (12, 0, 7.5)
    /// but not one at (13, 0, 5).
    /// </summary>
    public int CheckSearchDistanceEnough(Vector3 position)
    {
        List<SearchEffInfo> infos = new List<SearchEffInfo>(SearchList.Values);
        for (int i = 0; i < infos.Count; i++)
        {
            if (Mathf.Abs(position.x - infos[i].searchPos.x) < 3 && Mathf.Abs(position.z - infos[i].searchPos.z) < 3)
            {
                return infos[i].questId; //延迟请求
            }
        }
        return 0;
    }

    /// <summary>
    /// Registers search effects for every Accepted quest; AddTaskSearchEff keeps only those whose
    /// point lies on the current map.
    /// </summary>
    public void ProcessEnterSceneQuest()
    {
        for (int i = 0; i < roleQuestList.Count; i++)
        {
            if (roleQuestList[i].state == QuestState.Accepted)
            {
                AddTaskSearchEff(roleQuestList[i]);
            }
        }
    }

    /// <summary>
    /// Only Accepted quests of the two search condition types get an effect, and only when the
    /// chosen point is on the current map; both branches set HaveSearchQuest.
    /// </summary>
    public void AddTaskSearchEff(RoleQuestItem item)
    {
        if (item.state != QuestState.Accepted)
        {
            return;
        }
        if (item.questBaseItem.questCondType == (int)QuestCondType.FORCE_FIGHT_MAP_REFRESH)
        {
            //取得当前地图
            PointItem pointitem = GetTargetPointItem(item.roleQuestConditionItemList[0].targetPointItems,
                                                     SteinSceneManager.GetInstance().CurSceneId);
            if (pointitem != null && SteinSceneManager.GetInstance().CurSceneId == pointitem.mapId)
            {
                // Map-refresh effects are added once and their position is not changed afterwards.
                if (SearchList.ContainsKey(item.questId) == false)
                {
                    SearchEffInfo info = new SearchEffInfo();
                    info.AddSearchEff(item.questId, new Vector3(pointitem.x, 0, pointitem.y));
                    RoleCharacter.GetInstance().HaveSearchQuest = true;
                    SearchList.Add(item.questId, info);
                }
            }

        }
        else if (item.questBaseItem.questCondType == (int)QuestCondType.QUEST_TIMING_SEARCH)
        {
            PointItem pointitem = GetTargetSearchEffectPointItem(item.roleQuestConditionItemList[0]);
            if (pointitem != null && SteinSceneManager.GetInstance().CurSceneId == pointitem.mapId)
            {
                // A timed search effect already present has its position moved to the point for
                // current progress.
                if (SearchList.ContainsKey(item.questId))
                {
                    SearchList[item.questId].searchPos = new Vector3(pointitem.x, 0, pointitem.y);
                }
                else
                {
                    SearchEffInfo info = new SearchEffInfo();
                    info.questId = item.questId;
                    info.searchPos = new Vector3(pointitem.x, 0, pointitem.y);
                    SearchList.Add(item.questId, info);
                    RoleCharacter.GetInstance().HaveSearchQuest = true;
                }
            }
        }
    }

    /// <summary>
    /// Releases the effect's resources before dropping it; HaveSearchQuest is cleared whenever the
    /// table is empty afterwards, even if the id was not present.
    /// </summary>
    public void RemoveSearchEff(int questid)
    {
        if (SearchList.ContainsKey(questid))
        {
            SearchList[questid].ReleaseRes();
            SearchList.Remove(questid);
        }
        if (SearchList.Count == 0)
        {
            RoleCharacter.GetInstance().HaveSearchQuest = false;
        }
    }

    public void ReleaseAllSearchEff()
    {
        // Keys are copied first because RemoveSearchEff removes from SearchList, and changing a
        // Dictionary while enumerating it throws.
        List<int> searchTaskids = new List<int>(SearchList.Keys);
        for (int i = 0; i < searchTaskids.Count; i++)
        {
            RemoveSearchEff(searchTaskids[i]);
        }
    }

    /// <summary>
    /// For goods-search quests outside scene quests, adds or removes the goods id of every
    /// condition in the watch list read by GoodsUpdateEvent.
    /// </summary>
    public void JudgeUseGoodsQuest(RoleQuestItem item, bool addGoodsId=true)
    {
        if (item.questBaseItem.questCondType != (int)QuestCondType.SEARCH_GOODS)
        {
            return;
        }
        if (item.questBaseItem.type == (int)QuestType.SceneQuest)
        {
            return;
        }
        for (int i = 0; i < item.roleQuestConditionItemList.Count; i++)
        {
            if (addGoodsId)
            {
                AddGoodsTemplateId(item.roleQuestConditionItemList[i].goodsItem.goodsId);
            }
            else
            {
                RemoveGoodsTemplateId(item.roleQuestConditionItemList[i].goodsItem.goodsId);
            }
        }
    }

    /// <summary>
    /// Item-change handler; exceptions from the refresh are logged and not rethrown.
    /// </summary>
    private void UpdateItemEvent(ItemCellUpdateType type, ItemCell cell)
    {
        try
        {
            GoodsUpdateEvent(cell.data.goodsId);
        }catch(Exception e)
        {
            Debug.LogError(e.ToString());
        }
        
    }

    /// <summary>
    /// Refreshes only when the changed goods id is watched; the break stops duplicate entries from
    /// refreshing twice.
    /// </summary>
    public void GoodsUpdateEvent(int goodsid)
    {
        for (int i = 0; i < QuestUseGoodsId.Count; i++)
        {
            if (goodsid == QuestUseGoodsId[i])
            {
                UpdateQuestState(goodsid);
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSumQuest.MOUDLE_ID, 16, -1);
                break;
            }
        }
    }
    /// <summary>
    /// Recomputes every goods-search quest outside scene quests from inventory, not only those
    /// using the changed goods, and posts an update per quest as "&lt;questId&gt;_0". Example: need
    /// 5 and holding 7 gives Deliver with curCondNum 5; holding 2 gives Accepted with curCondNum 2.
    /// </summary>
    private int UpdateQuestState(int goodsId)
    {
        for (int i = 0; i < roleQuestList.Count; i++)
        {
            if (roleQuestList[i].questBaseItem.type == (int)QuestType.SceneQuest)
            {
                continue;
            }
            if (roleQuestList[i].questBaseItem.questCondType == (int)QuestCondType.SEARCH_GOODS)
            {
                if (roleQuestList[i].roleQuestConditionItemList.Count>0)
                {
                    int num = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(roleQuestList[i].roleQuestConditionItemList[0].goodsItem.goodsId, false);
                    if (num >= roleQuestList[i].roleQuestConditionItemList[0].condNum)
                    {
                        roleQuestList[i].state = QuestState.Deliver;
                        roleQuestList[i].roleQuestConditionItemList[0].curCondNum = roleQuestList[i].roleQuestConditionItemList[0].condNum;
                    }
                    else
                    {
                        roleQuestList[i].state = QuestState.Accepted;
                        roleQuestList[i].roleQuestConditionItemList[0].curCondNum = num;
                    }
                }
                // Posted for each matched quest, even when its condition list is empty.
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.Opt_UpdateQuest, roleQuestList[i].questId + "_" + 0);
            }
        }
        return -1;
    }

    /// <summary>
    /// Duplicates are kept; the item-change handler is attached only when the list goes from empty
    /// to one entry, so it is attached once however many ids follow.
    /// </summary>
    private void AddGoodsTemplateId(int goodsId)
    {
        if (QuestUseGoodsId == null)
        {
            QuestUseGoodsId = new List<int>();
        }
        QuestUseGoodsId.Add(goodsId);
        if (QuestUseGoodsId.Count == 1)
        {
            RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt += UpdateItemEvent;
        }
    }

    /// <summary>
    /// Removes every copy of the id, so one call undoes any number of adds of it; the handler is
    /// detached once the list is empty.
    /// </summary>
    public void RemoveGoodsTemplateId(int goodsId)
    {
        int i = 0;
        while (QuestUseGoodsId.Count > i)
        {
            if (QuestUseGoodsId[i] == goodsId)
            {
                QuestUseGoodsId.RemoveAt(i);
            }
            else
            {
                i++;
            }
        }
        if (QuestUseGoodsId.Count == 0)
        {
            RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt -= UpdateItemEvent;
        }
    }

    /// <summary>
    /// Marks as in progress the first quest of the listed condition types whose target npc matches
    /// navMonsterId, or, when no navMonsterId is given, the player's current target id. Without
    /// navMonsterId a target with a model is required, else it returns at once.
    /// </summary>
    public void SetQuestRuning(string navMonsterId = null)
    {
        if (navMonsterId == null)
        {
            if (RoleCharacter.GetInstance().Target == null || RoleCharacter.GetInstance().Target.ActorModel == null)
            {
                return;
            }
        }
        for (int i = 0; i < roleQuestList.Count; ++i)
        {
            if (roleQuestList[i].roleQuestConditionItemList.Count <= 0)
            {
                continue;
            }
            if (roleQuestList[i].questBaseItem == null)
            {
                continue;
            }
            switch (roleQuestList[i].questBaseItem.questCondType)
            {
                case (int)QuestCondType.SEARCH_GOODS:
                    break;
                case 1:
                case 3:
                case 11:
                case 13:
                    // Takes the point on the current map first, so the comparison uses the npc
                    // expected here.
                    PointItem _pointItem = GetTargetPointItem(roleQuestList[i].roleQuestConditionItemList[0].targetPointItems, SteinSceneManager.GetInstance().CurSceneId);
                    if ( _pointItem == null )
                    {
                        break;
                    }
                    string talkingNpc = _pointItem.npcId;
                    if (navMonsterId != null && navMonsterId == talkingNpc)
                    {
                        //自动寻路引发的传送
                        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.Opt_ShowQuestDoing, roleQuestList[i].questId);
                        return;
                    }
                    if (string.IsNullOrEmpty(navMonsterId) && !string.IsNullOrEmpty(talkingNpc) && RoleCharacter.GetInstance().Target.CharacterId == talkingNpc)
                    {
                        //手动点选目标引发的传送，兼容处理
                        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.Opt_ShowQuestDoing, roleQuestList[i].questId);
                        return;
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Each send method fills a request, fetches the notification for its command id, attaches the
    /// request with IMessage.SetData and passes it to GameServerHelper.SendMessage; no local quest
    /// state is changed.
    /// </summary>
    public void sendGatherMessage ( int questId, string npcid )
    {
        C0436_GatherReqMessage msg = new C0436_GatherReqMessage ();
        msg.questid = questId;
        msg.npcId = npcid;
        Notification notification = GameServerHelper.GetInstance().GetMessage(436);
        (notification as IMessage).SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }


    public void sendSearchMessage ( int questid )
    {
        ProtoQuest.C0437_ExplorationQuestReqMessage msg = new C0437_ExplorationQuestReqMessage ();
        msg.questId = questid;
        Notification notification = GameServerHelper.GetInstance().GetMessage(437);
        (notification as IMessage).SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void sendAcceptQuestMessage ( int questId )
    {
        C0432_AcceptRoleQuestReqMessage msg = new C0432_AcceptRoleQuestReqMessage ();
        msg.questId = questId;
        // team is always false here; the team variant, sendAcceptTeamQuestMessage, sends a quest
        // type instead of an id.
        msg.team = false;
        Notification notification = GameServerHelper.GetInstance().GetMessage(432);
        (notification as IMessage).SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void sendAcceptTeamQuestMessage(int type)
    {
        C0439_QuestNewQuestReqMessage msg = new C0439_QuestNewQuestReqMessage();
        msg.questType = type;
        Notification notification = GameServerHelper.GetInstance().GetMessage(439);
        (notification as IMessage).SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void SendGiveUpQuest(int questid)
    {
        ProtoQuest.C0453_QuestGiveUpReqMessage msg = new C0453_QuestGiveUpReqMessage ();
        msg.questId = questid;
        Notification notification = GameServerHelper.GetInstance().GetMessage(453);
        (notification as IMessage).SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void GetSmallGames(int questid)
    {
        ProtoCasualGames.C1735_CasualGamesNewReqMessage quest = new C1735_CasualGamesNewReqMessage();
        quest.id = questid;
        Notification notification = GameServerHelper.GetInstance().GetMessage(1735);
        (notification as IMessage).SetData(quest);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

	//提交任务
    public void SendDeliverQuest(int questID, int questType , bool doubleReward = false , int optionTimes = 0)
    {
        // TeamGhostQuest ignores the caller's doubleReward and optionTimes, sending
        // QuestConstants.doubleSpend and 0; other types pass them through.
        if (questType == (int)QuestType.TeamGhostQuest )
        {
            SendDeliverQuestRequest(questID, QuestConstants.doubleSpend, 0);//组队除魔，只走拒绝双倍的协议
        }

        else
        {
            SendDeliverQuestRequest(questID, doubleReward, optionTimes);
        }
    }

    /// <summary>
    /// optionTimes travels in the request's param field.
    /// </summary>
    public void SendDeliverQuestRequest(int questID, bool doubleReward = false, int optionTimes = 0)
    {
        C0433_DeliverRoleQuestReqMessage req = new C0433_DeliverRoleQuestReqMessage();
        req.questId = questID;
        req.doubleReward = doubleReward;
        req.param = optionTimes;

        Notification notification = GameServerHelper.GetInstance().GetMessage(433);
        (notification as IMessage).SetData(req);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void RefreshQuest(int questID)
    {
        C0452_QuestRefreshReqMessage msg = new C0452_QuestRefreshReqMessage ();
        msg.questType =questID;
        Notification notification = GameServerHelper.GetInstance().GetMessage(452);
        (notification as IMessage).SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void QuickFinishQuest(int questID)
    {
        ProtoQuest.C0454_QuestCompleteDirectReqMessage msg = new C0454_QuestCompleteDirectReqMessage();
        msg.questId = questID;
        Notification notification = GameServerHelper.GetInstance().GetMessage(454);
        (notification as IMessage).SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    /// <summary>
    /// npcid must be a decimal integer string, since int.Parse throws otherwise.
    /// </summary>
    public void AskNpcFunctionMessage(string npcid)
    {
        ProtoNpc.C0447_NpcFunctionDataListReqMessage msg = new C0447_NpcFunctionDataListReqMessage();
        msg.npcId = int.Parse(npcid);
        Notification notification = GameServerHelper.GetInstance().GetMessage(447);
        (notification as IMessage).SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    /// <summary>
    /// x and z are truncated toward zero by the cast, so 12.7 and -3.9 become 12 and -3, and z goes
    /// into the point's y, matching how quest points store ground coordinates as (x, 0, y).
    /// </summary>
    private void SendGetPath(string mapId, string npcid = null,float x = 0, float z = 0, int shortcut = 0,int questID =0)
    {
        ProtoMap.C0236_PointLookForHelpReqMessage msg = new ProtoMap.C0236_PointLookForHelpReqMessage();
        msg.target = new ProtoCommon.PointItem();
        msg.target.mapId = mapId;
        msg.target.npcId = npcid;
        msg.target.x = (int)x;
        msg.target.y = (int)z;
        msg.target.shortcut = shortcut;
        msg.target.questId = questID;
        Notification notification = GameServerHelper.GetInstance().GetMessage(236);
        (notification as IMessage).SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    //任务提示信息
    public void AddBasicItem(QuestBasicItem questBasicItem)
    {
        // Appends without checking for an existing row of the same type.
        BasicItemList.Add(questBasicItem);
    }

    /// <summary>
    /// First row with the type, or null; CanAutoAcceptOrDeliver and GetQuestNamePre use the result
    /// directly, so they need a row for the type.
    /// </summary>
    public QuestBasicItem GetBasicItemByType(int type)
    {
        for (int i = 0; i < BasicItemList.Count; i++)
        {
            if (BasicItemList[i].type == type)
            {
                return BasicItemList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Writes num into curTime on every row with the type before notifying.
    /// </summary>
    public void UpdateBasicItem(int questType, int num)
    {
        for (int i = 0; i < BasicItemList.Count; i++)
        {
            if (BasicItemList[i].type == questType)
            {
                BasicItemList[i].curTime = num;
            }
        }
        if (null != OnUpdateQuestBasicItem)
        {
            OnUpdateQuestBasicItem(questType);
        }
    }
    /// <summary>
    /// Same as the numeric overload but writes addedContent.
    /// </summary>
    public void UpdateBasicItem(int questType, string content)
    {
        for (int i = 0; i < BasicItemList.Count; i++)
        {
            if (BasicItemList[i].type == questType)
            {
                BasicItemList[i].addedContent = content;
            }
        }
        if (null != OnUpdateQuestBasicItem)
        {
            OnUpdateQuestBasicItem(questType);
        }
    }

    /// <summary>
    /// Rows unlocked at the level (openLevel &lt;= level), leaving out god weapon rows; level 20
    /// keeps openLevel 20 and drops 21.
    /// </summary>
    public List<QuestBasicItem> GetRightBasicItemList(int level)
    {
        List<QuestBasicItem> list = new List <QuestBasicItem>();
        for (int i = 0; i < BasicItemList.Count; i++)
        {
            if (BasicItemList[i].type == (int)QuestType.GodWeaponQuest) continue;
            if (BasicItemList[i].openLevel <= level)
            {
                list.Add(BasicItemList[i]);
            }
        }
        return list;
    }

    /// <summary>
    /// After this, FjdxQuestGoto and PlayerQuestGoto need another ProcessQuest call before they can
    /// run.
    /// </summary>
    public void ClearCurQuestInfo()
    {
        curExecuteQuest = null;
    }
}
