/*
 * Runs the tutorial guides. A table of guide steps is loaded into a template keyed by guide id. At
 * login, SavePlayedGuide deep-copies that template into a working dictionary and drops the guides
 * the caller lists as already played. Game events such as quest accept or deliver, level, movie
 * end, chapter, goods gained, instance entry, skill kill and next guide pass through thin wrappers
 * into SetGuideConditionReached, which unlocks matching steps and starts the guide by id in
 * PlayGuideOccured. ShowPlayerGuide, also exposed as NewPlayerGuideEvent, uses up one unlocked
 * step and opens the guide UI, and SendPlayedGuideID reports each guide id to the server and the
 * SDK once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using ProtoMenu;
using ProtoRole;
using ProtoMap;
using ProtoShapeShifting;
using Albenor;
using Albenor.Commons.Network;
using UnityEngine;
using LitJson;

public class PlayerGuideManager : ASteinDataForm
{
    /// <summary>
    /// Single shared instance, created lazily by GetInstance. The constructor stays public, so an
    /// instance built directly would have its own dictionaries and no NewPlayerGuideEvent wiring.
    /// </summary>
    private static PlayerGuideManager mInstance;

    /// <summary>
    /// Step of a tutorial that warns before entering (InstanceModule asks it of tutorial 2006).
    /// </summary>
    public const int WARNING = 1;

    /// <summary>
    /// Working set of guide steps keyed by guide id and rebuilt by SavePlayedGuide. Steps are
    /// removed from it as they are shown or skipped, and CanPlay is set on its entries, so every
    /// lookup and trigger reads this dictionary rather than the template.
    /// </summary>
    private Dictionary<int, List<PlayerGuideData>> _playerGuideDataDic =
        new Dictionary<int, List<PlayerGuideData>>(new IntEqualityComparer());

    /// <summary>
    /// Template as loaded from the table, each list holding one guide's steps in row order. After
    /// loading it is only copied, never edited, so each SavePlayedGuide starts again from the full
    /// set.
    /// </summary>
    private Dictionary<int, List<PlayerGuideData>> _playerGuideDataDicClone =
        new Dictionary<int, List<PlayerGuideData>>(new IntEqualityComparer());

    /// <summary>
    /// Movie guide ids that CheckMovieGuideTask scans in this order; the first one whose step 1
    /// still exists and whose task matches wins.
    /// </summary>
    private int[] taskGuidIDs =
    {
        XBModuleDefine.DefinePlayerGuide.Movie, XBModuleDefine.DefinePlayerGuide.Movie2,
        XBModuleDefine.DefinePlayerGuide.Movie3, XBModuleDefine.DefinePlayerGuide.Movie4,
        XBModuleDefine.DefinePlayerGuide.Movie6, XBModuleDefine.DefinePlayerGuide.Movie7,
        XBModuleDefine.DefinePlayerGuide.Movie8
    };

    /// <summary>
    /// Ids of guides already reported as played. SavePlayedGuide stores the caller's list itself,
    /// not a copy, so SendPlayedGuideID appends to that same list. It is null until SavePlayedGuide
    /// runs, and again after ClearGuideData.
    /// </summary>
    List<int> playerGuideIndex;
    protected IDisposable subscription;

    public PlayerGuideManager()
    {
        
    }

    public delegate void GuideCloseEvent();

    public GuideCloseEvent NewPlayerGuideCloseEvent;

    /// <summary>
    /// Creates the instance on first call and points NewPlayerGuideEvent at ShowPlayerGuide, so
    /// callers holding only the delegate reach the same step-consuming logic.
    /// </summary>
    public static PlayerGuideManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new PlayerGuideManager();
            mInstance.NewPlayerGuideEvent = mInstance.ShowPlayerGuide;
        }
        return mInstance;
    }

    /// <summary>
    /// Trigger kinds. SetGuideConditionReached compares the cast value with each step's Type
    /// column, so these numbers must match the table.
    /// </summary>
    public enum GuideType
    {
        QuestAccept = 1,
        QuestDeliver = 2,
        Movie = 3,
        Function = 4,
        SkillKill = 5,
        Level = 6,
        AutoFight = 7,
        MenuFunction = 8,
        EnterInst = 9,
        MonsterDie = 11,
        Chapter = 12,
        NextGuide = 13,
        GetGoods = 14,
        CustomClient = 15,
        OccMovie = 16
    }

    public delegate void GuideEvent(GameObject cloneObj, Action action, int guideindex, int step = 1);
    public GuideEvent NewPlayerGuideEvent;

    /// <summary>
    /// Click callback passed to the last successful ShowPlayerGuide call; it is replaced when the
    /// next step is shown.
    /// </summary>
    public System.Action guideAction;

    /// <summary>
    /// Guide currently on screen, or -1 for none. When a different guide fires,
    /// SetGuideConditionReached drops all remaining steps of this guide.
    /// </summary>
    public int curGuideIndex;

    /// <summary>
    /// Step last looked up by ShowPlayerGuide, or null when that lookup failed. It keeps the step
    /// object even after the step has been removed from the working set.
    /// </summary>
    public PlayerGuideData curGuideData;


    private void ChipItemChangeEvt(ItemCellUpdateType type, ItemCell cell)
    {
        if (type != ItemCellUpdateType.Data)
        {
            return;
        }
    }

    /// <summary>
    /// Only data updates of a bag cell trigger goods guides. Any exception from the guide chain is
    /// logged here instead of propagating back to whatever raised the item event.
    /// </summary>
    private void ItemNumChangeEvt(ItemCellUpdateType type, ItemCell cell)
    {
        if (type != ItemCellUpdateType.Data)
        {
            return;
        }

        try
        {
            // 只有到背包ITEM引起改变时才会检测道具相关的引导
            GetGoodsGuide(cell.data.goodsId.ToString());
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
        }
    }

    /// <summary>
    /// Builds one step from the current table row and appends it to the template under its guide
    /// id, so several rows with the same Id form the steps of one guide in row order. The five
    /// description columns and five tip columns are added in a fixed order, which the desTop and
    /// tips properties index by language. CanPlay is not read from the table and starts false.
    /// </summary>
    protected override IClientData InternalProcessData()
    {
        PlayerGuideData guideData = new PlayerGuideData();

        guideData.id = ReadInt("Id");
        guideData.name = ReadUTF8("Name");
        guideData.step = ReadInt("STEP");
        guideData.desTopList.Add(ReadUTF8("DesTop"));
        guideData.desTopList.Add(ReadUTF8("DesTop_TW"));
        guideData.desTopList.Add(ReadUTF8("DesTop_EN"));
        guideData.desTopList.Add(ReadUTF8("DesTop_TH"));
        guideData.desTopList.Add(ReadUTF8("DesTop_VI"));
        guideData.desBottom = ReadUTF8("DesBottom");
        guideData.arrowDir = ReadInt("Arrow");
        guideData.type = ReadInt("Type");
        guideData.conditionID = ReadUTF8("ConditionID");
        guideData.lastStep = ReadInt("lastStep");
        guideData.arrowName = ReadUTF8("ArrowName");
        guideData.IsForce = ReadInt("IsForce");
        guideData.value = ReadUTF8("value");
        guideData.Offset = ReadInt("Offset");
        guideData.Offset2 = ReadUTF8("Offset2");
        guideData.Offset3 = ReadInt("Offset3");
        guideData.Offset4 = ReadInt("Offset4");
        guideData.alpha = ReadInt("alpha");
        guideData.tipsList.Add(ReadUTF8("tips"));
        guideData.tipsList.Add(ReadUTF8("tips_TW"));
        guideData.tipsList.Add(ReadUTF8("tips_EN"));
        guideData.tipsList.Add(ReadUTF8("tips_TH"));
        guideData.tipsList.Add(ReadUTF8("tips_VI"));
        guideData.soundID = ReadInt("Sound");
        if (_playerGuideDataDicClone.ContainsKey(guideData.id))
        {
            _playerGuideDataDicClone[guideData.id].Add(guideData);
        }
        else
        {
            List<PlayerGuideData> list = new List<PlayerGuideData>();
            list.Add(guideData);
            _playerGuideDataDicClone.Add(guideData.id, list);
        }
        return guideData;
    }

    /// <summary>
    /// The template is emptied first because InternalProcessData appends to existing lists; loading
    /// into a non-empty template would duplicate every step.
    /// </summary>
    protected override void InitAllData()
    {
        _playerGuideDataDicClone.Clear();
        List<IClientData> list = LoadAll();
    }

    /// <summary>
    /// Linear search of the guide's step list. Returns the first step with that number, or null
    /// when the guide or the step has already been shown, skipped or played.
    /// </summary>
    public PlayerGuideData GetPlayerGuide(int id, int step)
    {
        if (_playerGuideDataDic.ContainsKey(id))
        {
            List<PlayerGuideData> list = _playerGuideDataDic[id];
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].step == step)
                {
                    return list[i];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Reports only whether SetGuideConditionReached has unlocked the step; a missing step reads as
    /// false.
    /// </summary>
    public bool GuideIsOpen(int _guideIndex, int step)
    {
        if (_playerGuideDataDic.ContainsKey(_guideIndex))
        {
            List<PlayerGuideData> list = _playerGuideDataDic[_guideIndex];
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].step == step)
                {
                    return list[i].CanPlay;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// True while the step is still in the working set, whether or not it is unlocked.
    /// </summary>
    public bool GuideIsExit(int _guideIndex, int step)
    {
        if (_playerGuideDataDic.ContainsKey(_guideIndex))
        {
            List<PlayerGuideData> list = _playerGuideDataDic[_guideIndex];
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].step == step)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Removes only the first step with that number, and the loop stops right after the removal, so
    /// the shifted indices are never read. A guide with no steps left loses its key, after which
    /// GetPlayerGuide and the guide checks treat it as absent.
    /// </summary>
    public void RemovePlayerGuideByStep(int _guideIndexId, int step)
    {
        if (_playerGuideDataDic.ContainsKey(_guideIndexId))
        {
            List<PlayerGuideData> list = _playerGuideDataDic[_guideIndexId];
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].step == step)
                {
                    list.Remove(list[i]);
                    if (list.Count == 0)
                        _playerGuideDataDic.Remove(_guideIndexId);
                    else
                        _playerGuideDataDic[_guideIndexId] = list;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Drops every remaining step of the guide. An unknown id, including -1, does nothing.
    /// </summary>
    public void RemovePlayerGuideByIndex(int _guideIndexId)
    {
        if (_playerGuideDataDic.ContainsKey(_guideIndexId))
        {
            _playerGuideDataDic.Remove(_guideIndexId);
        }
    }

    /// <summary>
    /// Login-time setup and the required first call: until it runs the working set is empty and no
    /// trigger can match. Each handler is unsubscribed before it is subscribed, so repeated calls
    /// do not stack subscriptions. Example: a template with guides 1003, 2003 and 2005 and a
    /// guideList of [2003] leaves 1003 and 2005 playable.
    /// </summary>
    public void SavePlayedGuide(List<int> guideList)
    {
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt -= ItemNumChangeEvt;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt += ItemNumChangeEvt;


        RoleCharacter.GetInstance().RolePlayer.ChipManager.itemNumChangeEvt -= ChipItemChangeEvt;
        RoleCharacter.GetInstance().RolePlayer.ChipManager.itemNumChangeEvt += ChipItemChangeEvt;

        curGuideIndex = -1;
        playerGuideIndex = guideList;
        _playerGuideDataDic.Clear();
        // A deep copy is needed because CanPlay flags and step removals change the entries and
        // lists. A shallow copy would share the lists, so removals would strip steps from the
        // template too.
        _playerGuideDataDic = (Dictionary<int, List<PlayerGuideData>>) Clone(_playerGuideDataDicClone);
        for (int i = 0; i < guideList.Count; i++)
        {
            RemovePlayerGuideByIndex(guideList[i]);
        }
    }

    /// <summary>
    /// Round-trips the object through BinaryFormatter and a memory stream, giving an independent
    /// object graph. Every type in the graph must be serializable, otherwise Serialize throws; this
    /// is why PlayerGuideData carries the Serializable attribute.
    /// </summary>
    public object Clone(object obj)
    {
        MemoryStream memoryStream = new MemoryStream();
        BinaryFormatter binaryFormatter = new BinaryFormatter();
        binaryFormatter.Serialize(memoryStream, obj);
        memoryStream.Position = 0;
        object cloneObj = binaryFormatter.Deserialize(memoryStream);
        return cloneObj;
    }

    /// <summary>
    /// Scans guides in dictionary enumeration order over a snapshot of the values. Within a guide
    /// it walks steps from the first while each step has the requested type, unlocks those whose
    /// condition string equals the argument exactly, and stops at the first step of another type. A
    /// guide whose first step has a different type therefore never matches here. Example: steps
    /// (type 1, "100"), (type 1, "100"), (type 4, ...) called with QuestAccept and "100" unlock
    /// steps 1 and 2. Scanning ends after the first guide with a match, and the result says whether
    /// any step was unlocked.
    /// </summary>
    public bool SetGuideConditionReached(GuideType type, string condition, bool occured = true)
    {
        int occurredGuideId = -1;

        List<List<PlayerGuideData>> allGuideList = new List<List<PlayerGuideData>>(_playerGuideDataDic.Values);
        foreach (List<PlayerGuideData> subList in allGuideList)
        {
            for (int i = 0; i < subList.Count; i++)
            {
                if (subList[i].type == (int) type)
                {
                    if (subList[i].conditionID == condition)
                    {
                        subList[i].CanPlay = true;
                        occurredGuideId = subList[i].id;
                    }
                }
                else
                {
                    break;
                }
            }
            if (occurredGuideId != -1)
                break;
        }

        // With occured set to false, steps are only unlocked and nothing is played or reported.
        // Otherwise a different current guide is discarded and the guide UI is closed, even when
        // no guide is current, before the new guide is started and recorded as played.
        if (occured && occurredGuideId != -1)
        {
            if (curGuideIndex != occurredGuideId)
            {
                RemovePlayerGuideByIndex(curGuideIndex);
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0, null);
            }
            PlayGuideOccured(occurredGuideId);
            SendPlayedGuideID(occurredGuideId);
        }

        return occurredGuideId > -1;
    }


    /// <summary>
    /// Closes the chat panel with mode 2, then starts the guide according to its id. Most ids
    /// forward the id to a module through CallModule. Some first check whether the guide still
    /// applies and drop it with RemovePlayerGuideByIndex if not. Ids not listed do nothing more.
    /// The caller reports the guide as played afterwards whichever branch ran, including the
    /// branches that drop it.
    /// </summary>
    private void PlayGuideOccured(int guideIndex)
    {
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 2, null);
        switch (guideIndex)
        {
                // npc对话引导
            case 2011:
                // Skipped when an active fellow already exists.
                if (FellowManager.GetInst().GetOrderActiveFellowList().Count > 0)
                {
                    // 已经有小伙伴了，不需要引导了
                    RemovePlayerGuideByIndex(guideIndex);
                }
                else
                {
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.NewPlayerGuide, guideIndex);
                }
                break;
                // 招募特殊引导
            case 10026:
                // Skipped when a fight soul is already set.
                if (SoulManager.GetInstance().GetFightSoul() != null)
                {
                    RemovePlayerGuideByIndex(guideIndex);
                }
                else
                {
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.NewPlayerGuide, guideIndex);
                }
                break;

                // npc对话类
            case 2003:
            case 2006:
            case 2007:
            case 2009:
            case 2010:
            case 2015:
            case 2016:
            case 2017:
            case 2018:
            case 2019:
            case 2020:
            case 2021:
            case 2024:
            case 2026:
            case 2027:
            case 2028:
            case 2035:
            case 2036:
            case 2037:
            case 2038:
            case 2040:
            case 2041:
            case 2042:
            case 2047:
            case 2048:
            case 10024:
            case 10027:
            case 10028:
            case 10030:
            case 10034:
            case 10035:
            case 10036:
            case 10044:
            case 10045:
            case 10046:
            case 10048:
            case 10049:
            case 10053:
            case 10054:
            case 10055:
            case 10056:
            case 10057:
                // 机能引导
            case 1003:
            case 1004:
            case 1005:
            case 1006:
            case 1007:
            case 1008:
            case 1010:
            case 1011:
            case 3011:
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.NewPlayerGuide, guideIndex);
                break;

                // 背包实物物品类
            case 10025:
                // The guide is dropped when goods 30300 is not in the bag. When the task-achieve
                // view is already open, that view is asked to check the guide instead of the guide
                // being started directly.
                if (RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemByGoodsId(30300) == null)
                {
                    RemovePlayerGuideByIndex(guideIndex);
                }
                else if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_TASK_ACHIEVE))
                {
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.Task_Achieve_CheckGuide, null);
                }
                else
                {
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.NewPlayerGuide, guideIndex);
                }
                break;

            case 2023:
                SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineStory.MODULE_ID);
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.NewPlayerGuide, guideIndex);
                break;

                // 菜单引导1
            case 1012:
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.OP_DefaultMoveGuide, guideIndex);
                break;

            // Clearing the current index means a later trigger will not remove this guide's
            // remaining steps.
            case 1000:
                curGuideIndex = -1;
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSystemSetting.MODULE_ID, XBModuleDefine.DefineSystemSetting.UI_VIEW, null);
                break;

            case 2032:
                // Sends menu function request 153 with menu id 35.
                C0153_MenuFuncReqMessage message = new C0153_MenuFuncReqMessage();
                message.menuId = 35;
                Notification notify = GameServerHelper.GetInstance().GetMessage(153);
                notify.SetData(message);
                GameServerHelper.GetInstance().SendMessage(notify);
                break;

				
            case 2002:
            case 2008:
			case 2022:
            case 2033:
            case 2039:
            case 2046:
            case 2056:
            case 2060:
            case 10033:
            case 10037:
            case 10042:
            case 10043:
            case 10050:
            case 1014:
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.operatPlayerGuide,guideIndex);
                break;

            case 2005:
                // If the player is transformed, a forced shape-shift request with state 0 is sent
                // first; then the player auto-navigates with the guide-jump flag.
                if (SoulManager.GetInstance().InTransform)
                {
                    C2913_ShapeShiftingReqMessage shapeMessage = new C2913_ShapeShiftingReqMessage();
                    shapeMessage.state = 0;
                    shapeMessage.force = true;
                    Notification shapeNotification = GameServerHelper.GetInstance().GetMessage(2913);
                    shapeNotification.SetData(shapeMessage);
                    GameServerHelper.GetInstance().SendMessage(shapeNotification);
                }

                RoleCharacter.GetInstance().AutoGotoPos(new NavSession(new Vector3(75, 154, 187), NavSession.NavFlag.GuideJump), 0);
                SteinTimer mTimer = SteinTimer.GenerateCountDownTimer();
                // When the countdown fires, step 5 of guide 2005 is removed and the timer stops
                // itself, so that step is only available until then.
                mTimer.OnSteinTimerEvent += delegate (SteinTimerEvent state, float[] param)
                {
                    if (state == SteinTimerEvent.OnTimer)
                    {
                        RemovePlayerGuideByStep(2005, 5);
                        mTimer.StopTimer();
                    }
                };
                mTimer.StartTimer(15);
                break;

                // 传送点引导
            case 10021:
            case 10022:
            case 10023:
            case 1002:
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.OP_DefaultSkillGuide, guideIndex);
                break;

                // 获得技能引导
            case 2001:
                GetNewSkillManager.GetInstance().SkillGuideOcc(guideIndex);
                break;
            case 2013:
                GetNewSkillManager.GetInstance().SkillGuideOcc(guideIndex);
                RoleCharacter.GetInstance().RolePlayer.questManager.ProcessMainQuest();
                break;
                // 启用被动技能 并打开技能界面
            case 2050:
                // Drops the guide when no skill is equipped or the first equipped skill is still
                // cooling down; otherwise it opens the skill unlock view.
                if (RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.Count == 0)
                {
                    RemovePlayerGuideByIndex(guideIndex);
                }
                else
                {
                    XBSkillInfo passiveSkillInfo = RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.GetIconList()[0] as XBSkillInfo;
                    if (passiveSkillInfo.remainCdTime > 0)
                    {
                        RemovePlayerGuideByIndex(guideIndex);
                    }
                    else
                    {
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSkillUnLock.MODULE_ID, XBModuleDefine.DefineSkillUnLock.SKILL_UI, null);
                        break;
                    }
                }
                break;
            case 2012:
            case 2014:
            case 2051:
                GetNewSkillManager.GetInstance().SkillGuideOcc(guideIndex);
                break;

                // 开启徽章
            case 10031:
                // Acts only while the NPC gift view is open; otherwise the guide is dropped.
                if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_NPC_GIFT))
                {
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.GUIDE_NPC_GIFT_CLOSE, null);
                }
                else
                {
                    RemovePlayerGuideByIndex(guideIndex);
                }
                break;
            // No action is taken here, but the caller still reports these guides as played.
            case 10039:
            case 10051:
                break;
            case 10058:
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.OP_XianMoJing_Tip_Guide, guideIndex);
                break;

        }
    }

    /// <summary>
    /// Reads the task id from step 1's condition string, so "105" gives 105. A guide that is gone
    /// yields 8, and int.Parse throws on a non-numeric condition.
    /// </summary>
    public int GetMovieGuideTaskId(int id)
    {
        PlayerGuideData playerGuideData = GetPlayerGuide(id, 1);
        if (playerGuideData != null)
        {
            return int.Parse(playerGuideData.conditionID);
        }
        return 8;
    }

    /// <summary>
    /// Handles the first movie guide whose step 1 still exists and whose task id equals taskID. It
    /// sends the quest search message, runs the cinema numbered by step 1's value column, reports
    /// the guide and returns true. The step stays in the working set; only the played list records
    /// the guide.
    /// </summary>
    public bool CheckMovieGuideTask(int taskID)
    {
        for (int index = 0; index < taskGuidIDs.Length; index++)
        {
            int guidId = taskGuidIDs[index];
            if (GetPlayerGuide(guidId, 1) != null && taskID == GetMovieGuideTaskId(guidId))
            {
                RoleCharacter.GetInstance().RolePlayer.questManager.sendSearchMessage(taskID);
                PlayerGuideData playerGuideData = GetInstance().GetPlayerGuide(guidId, 1);
                CinemaManager.instance.Execute(int.Parse(playerGuideData.value), 0);
                GetInstance().SendPlayedGuideID(guidId);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Shows one step, which SetGuideConditionReached must already have unlocked; a missing or
    /// locked step is only logged. Except for JumpSkill, the player stops moving. Except for
    /// Quest_GuideIdle, the step is removed and the guide reported, so each step shows once, while
    /// the idle quest step stays and can show again. Later steps of the same guide are filtered out
    /// by SendPlayedGuideID's duplicate check.
    /// </summary>
    public void ShowPlayerGuide(GameObject cloneObj, Action clickAction, int guideIndex, int step = 1)
    {
        curGuideData = GetPlayerGuide(guideIndex, step);
        if (curGuideData == null || !curGuideData.CanPlay)
        {
            Debug.Log("cur guide data is null" + "" + guideIndex + "       step  " + step);
            return;
        }
        if (guideIndex != XBModuleDefine.DefinePlayerGuide.JumpSkill)
        {
            RoleCharacter.GetInstance().StopMove();
        }

        if (guideIndex != XBModuleDefine.DefinePlayerGuide.Quest_GuideIdle)
        {
            RemovePlayerGuideByStep(guideIndex, step);
            SendPlayedGuideID(guideIndex);
        }
        guideAction = clickAction;

        curGuideIndex = guideIndex;
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0, cloneObj);
    }

    /// <summary>
    /// The wrappers turn their numbers into strings because conditions are stored as text. Matching
    /// is exact string equality, so "7" and "07" do not match.
    /// </summary>
    public bool ShowSKillKillGuide(int index)
    {
        return SetGuideConditionReached(GuideType.SkillKill, index.ToString());
    }

    public void ShowLevelUpGuide(int level)
    {
        SetGuideConditionReached(GuideType.Level, level.ToString());
    }

    public bool ShowMovieEndGuide(int curMovieID)
    {
        return SetGuideConditionReached(GuideType.Movie, curMovieID.ToString());
    }

    /// <summary>
    /// The scene id is passed through as text, unchanged.
    /// </summary>
    public void PlayEnterInstGuide(string sceneid)
    {
        SetGuideConditionReached(GuideType.EnterInst, sceneid);
    }
    /// <summary>
    /// Step 2 of the Wing guide is handled specially when its condition is this goods id. If
    /// function 15 is not open, the whole guide is dropped and reported as played without being
    /// shown; otherwise it triggers normally and the tips module is unloaded. For any other goods,
    /// a matching trigger closes the activity and climbing-tower views.
    /// </summary>
    public void GetGoodsGuide(string goodsId)
    {
        PlayerGuideData data = GetPlayerGuide(XBModuleDefine.DefinePlayerGuide.Wing, 2);
        if (data != null && data.conditionID.Equals(goodsId))
        {
            if (FunctionDataManager.GetInstance().GetFunState(15) != EnumFunctionState.Open)
            {
                // 功能没开启则引导直接过
                RemovePlayerGuideByIndex(XBModuleDefine.DefinePlayerGuide.Wing);
                SendPlayedGuideID(XBModuleDefine.DefinePlayerGuide.Wing);
                return;
            }

            SetGuideConditionReached(GuideType.GetGoods, goodsId);
            SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineTips.MODULE_ID);
        }
        else
        {
            if (SetGuideConditionReached(GuideType.GetGoods, goodsId))
            {
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, null);
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineClimbingTower.MODULE_ID, XBModuleDefine.DefineClimbingTower.UI_MAIN, null);
            }
        }
    }

    public bool PlayChapterGuide(int chapterid)
    {
        return SetGuideConditionReached(GuideType.Chapter, chapterid.ToString());
    }

    public bool PlayAccpetQuestGuide(int questId)
    {
        return SetGuideConditionReached(GuideType.QuestAccept, questId.ToString());
    }

    public bool PlayAreaMovieOcc()
    {
        return true;
    }

    public bool PlayDeliverQuestGuide(int deleverQuestId)
    {
        return SetGuideConditionReached(GuideType.QuestDeliver, deleverQuestId.ToString());
    }

    public void SetNextGuide(int guideId)
    {
        SetGuideConditionReached(GuideType.NextGuide, guideId.ToString());
    }

    /// <summary>
    /// After this, the next SendPlayedGuideID starts a new list, so ids reported before this call
    /// are no longer filtered as duplicates.
    /// </summary>
    public void ClearGuideData()
    {
        playerGuideIndex = null;
    }

    /// <summary>
    /// Reports a guide id once: an id already in the played list returns early. Otherwise the id is
    /// appended, request 330 is sent, and an SDK event follows. The SDK payload includes the guide
    /// name only if step 1 still exists, so a report from ShowPlayerGuide for step 1, which has
    /// already removed that step, carries no name.
    /// </summary>
    public void SendPlayedGuideID(int id)
    {
        // 避免重复提交
        for (int i = 0; playerGuideIndex != null && i < playerGuideIndex.Count; i++)
        {
            if (playerGuideIndex[i] == id)
            {
                return;
            }
        }
        if (playerGuideIndex == null)
        {
            playerGuideIndex = new List<int>();
        }
        playerGuideIndex.Add(id);

        C0330_RoleNewbieGuideReqMessage message = new C0330_RoleNewbieGuideReqMessage();
        message.guideId = id;
        Notification notify = GameServerHelper.GetInstance().GetMessage(330);
        notify.SetData(message);
        GameServerHelper.GetInstance().SendMessage(notify);

        #region Sdk统计

        JsonData _data = new JsonData();
        _data["guideId"] = id;
        PlayerGuideData data = GetPlayerGuide(id, 1);
        if (data != null)
        {
            _data["guideName"] = data.name;
        }

        string[] param = {"10", "101", _data.ToJson()};
        SDKConnecterRoot.CallSDKEvent(param);

        #endregion
    }

    /// <summary>
    /// Sends map exit request 212, calls the role's instance-skill routine with true, and reopens
    /// the role-head main view and the chat view without waiting for a reply.
    /// </summary>
    public void SendExitInst()
    {
        C0212_MapExitReqMessage message = new C0212_MapExitReqMessage();
        Notification notify = GameServerHelper.GetInstance().GetMessage(212);
        notify.SetData(message);
        GameServerHelper.GetInstance().SendMessage(notify);
        RoleCharacter.GetInstance().RolePlayer.StartGameInstSkillSpeDo(true);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_MAIN, null);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_MAIN, null);
    }
}

/// <summary>
/// One step of a guide; several steps share an id and differ by step number. It is serializable so
/// that Clone can deep-copy the working set.
/// </summary>
[Serializable]
public class PlayerGuideData : IClientData
{
    public int id;
    public string name;
    public int type;
    public string conditionID;
    public int movieID;
    public int step;
    public string arrowName;
    public List<string> desTopList = new List<string>();
    public string desBottom;
    public int arrowDir;
    public int lastStep;
    /// <summary>
    /// False as loaded. Only SetGuideConditionReached sets it true, and ShowPlayerGuide and
    /// GuideIsOpen read it.
    /// </summary>
    public bool CanPlay;
    public int IsForce;
    public string value;
    public int Offset;
    public string Offset2;
    public int Offset3;
    public int Offset4;
    public int alpha;
    public List<string> tipsList = new List<string>();
    public int soundID;

    /// <summary>
    /// Returns the guide id, so every step of one guide shares the same key.
    /// </summary>
    public int MainKey
    {
        get { return id; }
    }

    /// <summary>
    /// Picks the description for the current language index from the five loaded columns. An index
    /// outside 0 to 4 throws ArgumentOutOfRangeException.
    /// </summary>
    public string desTop
    {
        get { return desTopList[GameLangDataForm.sCurLanguageIndex]; }
    }

    /// <summary>
    /// Indexes the five tip columns the same way desTop indexes the descriptions.
    /// </summary>
    public string tips
    {
        get { return tipsList[GameLangDataForm.sCurLanguageIndex]; }
    }
}
