/*
 * Routes numbered commands for the role head module to its screens. ProcessCustomCommand looks up
 * the main RoleHeadUI once. A switch on the operation code then casts param to the type that
 * command expects and forwards it to that screen, or to another open screen such as the popup
 * text, treasure, effect or achievement screens. Most cases do nothing when their target screen is
 * not open. Two fields carry treasure map state from command 24 to command 26. RegistUIs ties each
 * screen id to an asset name and class, which is how GetOpennedUi, OpenUI and CloseUI find them.
 */
using System;
using UnityEngine;
using ProtoBuf;
using ProtoMap;
using ProtoActivity;
using ProtoMenu;


public class RoleHeadModule : ASteinModuleBase
{

    /// <summary>
    /// Last goods id given to command 24. A later command 24 with null keeps it, so the treasure
    /// screen reopens with the previous id.
    /// </summary>
    private int mTreasureGoodsId;

    /// <summary>
    /// Set true by command 24 with a null param or command 26 with 1. Set false by command 24 with
    /// a value or command 26 with 4.
    /// </summary>
    public bool mTreasureSameMap;


    /// <summary>
    /// The base class reads these values. UnLoadWhenCloseAll returns false and LoadAssetbundleAll
    /// returns true.
    /// </summary>
    public override int ModuleID { get { return XBModuleDefine.DefineRoleHead.MODULE_ID; } }

    public override string ModuleName { get { return "RoleHead"; } }

    public override bool UnLoadWhenCloseAll { get { return false; } }

    public override bool LoadAssetbundleAll{ get { return true; } }

    public RoleHeadModule() : base()
    {

    }

    /// <summary>
    /// param is untyped, so each case casts it for its own command. Direct casts such as (bool) or
    /// (int) throw InvalidCastException on the wrong type. 'as' casts give null, and in cases 11,
    /// 50, 62 and the achievement update a null result throws NullReferenceException when its
    /// members are read.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        // Fetched once before the switch. Cases 28, 30, 36, 40 and 50 look up the same screen id
        // again under another local name.
        RoleHeadUI roleHeadUI = GetOpennedUi(XBModuleDefine.DefineRoleHead.UI_MAIN) as RoleHeadUI;

        switch (operation)
        {
            // 弹字
            case 0:
                {
                    // This case only pops text on a popup screen that is already open;
                    // ProcessCustomCommand never opens one.
                    PopupTextUI popupUI = GetOpennedUi(XBModuleDefine.DefineRoleHead.POP_TEXT_UI) as PopupTextUI;
                    if (popupUI != null)
                    {
                        popupUI.PopItem(param);
                    }
                }
                break;

            // 开启/关闭 自动战斗状态
            case 2:
                if (roleHeadUI != null)
                {
                    bool state = (bool)param;

                    roleHeadUI.SetAutoFightState(state);

                    // The same bool is also sent to the chat system module as its operation 27.
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, 27 , state);

                }
                break;

            case 1:

                if (roleHeadUI != null)
                {
                    bool state = (bool)param;
                    // param must be a boxed bool, as in command 2.
                    roleHeadUI.SetAutoFindRoadState(state);
                }

                break;

            // 地图名字
            case 3:
                if (roleHeadUI == null)
                {
                    return;
                }
                // Command 3 calls SetMapName with null, while command 27 passes a string and
                // ignores a null param.
                roleHeadUI.SetMapName(null);
                break;

            // GED power high 
            case 10:
            // These four operation codes share one handler that rebuilds the function list on the
            // main screen.
            case 13:
            case 18:
            case 19:
                {
                    if (roleHeadUI != null)
                    {
                        roleHeadUI.AddFunctionList();
                    }
                }
                break;

            // GED power hid
            case 11:
                {
                    if (roleHeadUI != null)
                    {
                        // param must be a C0154 menu tips message; only menuId and tips are read.
                        ProtoMenu.C0154_MenuTipsNotifyMessage tipsMessage = param as ProtoMenu.C0154_MenuTipsNotifyMessage;

                        roleHeadUI.ShowFunctionHint(tipsMessage.menuId, tipsMessage.tips);
                    }
                    break;
                }

            // GM命令等级上限消息
            case 38:
                if (roleHeadUI != null)
                {
                    string tips = (string)param;
                    // param must be a string, or the cast throws.
                    roleHeadUI.ShowRoleLevelMax(tips);
                }
                break;

            //功能开启提示
            case 12:
                {
                    //新手期先直接取消系统开启提示
                    FunctionDataManager.GetInstance().funItemInfoList.Clear();

                    // Each id in the notice is checked against every entry of the default function
                    // data. A match is marked open even when it shows no unlock UI. Entries with
                    // showUnlockUI are queued at most once. Because the queue was cleared above,
                    // it holds only this notice's functions.
                    ProtoActivity.C0495_FunctionOpenNotifyMessage protocol = param as ProtoActivity.C0495_FunctionOpenNotifyMessage;

                    for (int i = 0; i < protocol.functionIdList.Count; i++)
                    {
                        int functionId = protocol.functionIdList[i];
                        for (int j = 0; j < FunctionDataManager.GetInstance().DefaultFunctionData.gameFunctionDataItemList.Count; j++)
                        {
                            ProtoActivity.GameFunctionDataItem functionInfo = FunctionDataManager.GetInstance().DefaultFunctionData.gameFunctionDataItemList[j];

                            if (functionId == functionInfo.functionId)
                            {
                                //记录已经开启的功能
                                FunctionDataManager.GetInstance().SetFunStateToOpen(functionInfo.functionId);

                                if (functionInfo.showUnlockUI)
                                {
                                    //是否有重复开启提示
                                    bool showInfoFlag = true;
                                    // The loop keeps running after a duplicate is found; the flag
                                    // only records that one was seen.
                                    foreach (ProtoActivity.GameFunctionDataItem funInfo in FunctionDataManager.GetInstance().funItemInfoList)
                                    {
                                        if (funInfo.functionId == functionInfo.functionId)
                                        {
                                            showInfoFlag = false;
                                        }
                                    }
                                    if (showInfoFlag)
                                    {
                                        FunctionDataManager.GetInstance().funItemInfoList.Add(functionInfo);
                                    }
                                }                               
                            }
                        }
                    }

                    // Each queued entry is sent to this module's own id with the SPECIAL_UI_ADD
                    // code, which a case below forwards to AddSpecialUI.
                    if (FunctionDataManager.GetInstance().funItemInfoList.Count > 0)
                    {
                        foreach (ProtoActivity.GameFunctionDataItem p in FunctionDataManager.GetInstance().funItemInfoList)
                        {
                            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPECIAL_UI_ADD, p);
                        }
                    }
                }
                break;

            // 播放新手引导资源操作
            case 14:
                {
                    if (roleHeadUI != null)
                    {
                        // Any exception thrown by PlayGuide is caught and discarded, so the
                        // command returns normally.
                        try
                        {
                            roleHeadUI.PlayGuide(param);                        
                        }
                        catch (Exception)
                        {
                        }
                    }
                    break;

                }

            // 新手引导资源重置操作
            case 35:
                if (roleHeadUI != null)
                {
                    ProtoActivity.GameFunctionDataItem protocol = param as ProtoActivity.GameFunctionDataItem;
                    // param should be a GameFunctionDataItem; with any other type,
                    // PlayUnlockOpenMenu receives null.
                    roleHeadUI.PlayUnlockOpenMenu(protocol);
                }
                break;

            case 17:
                if (roleHeadUI != null)
                {
                    // When the life skill function is open, the boxed bool in param decides what
                    // is shown. Otherwise ShowOrHideGatherTip gets true and param is not read.
                    if (FunctionDataManager.GetInstance().GetFunState(XBModuleDefine.DefineLifeSkill.MODULE_ID) == EnumFunctionState.Open)
                    {
                        roleHeadUI.ShowOrHideGatherTip((bool)param);
                    }
                    else
                    {
                        roleHeadUI.ShowOrHideGatherTip(true);
                    }
                }
                break;

            // 显示或者隐藏深渊爬塔按钮
            case 80:
                if (roleHeadUI != null)
                {
                    // param is passed through unchanged; RoleHeadUI interprets it.
                    roleHeadUI.ShowOrHideOrganBtn(param);
                }
                break;

            // 发送打开深渊爬塔的请求
            case 81:
                if (roleHeadUI != null)
                {
                    // Calls the button's click handler directly with a null sender, as if the
                    // player had tapped it.
                    roleHeadUI.OpenOrganClick(null);
                }
                break;

            #region 飘字

            // 播放飘字
            case 20:
                if (roleHeadUI != null)
                {
                    // param is passed through unchanged to the notice player.
                    roleHeadUI.SetPlayNotice(param);
                }
                break;

            #endregion


            case 22:
                {
                    // Commands 22 and 23 open and close the player operation screen, passing param
                    // through to each call.
                    OpenUI(XBModuleDefine.DefineRoleHead.PlayerOperationUI, param);
                    break;
                }
            case 23:
                {
                    CloseUI(XBModuleDefine.DefineRoleHead.PlayerOperationUI, param);
                    break;
                }
                
            case 24:
                {
                    // null for default goods , non-null for existed goods
                    if (param != null)
                    {
                        // A non-null param must be a boxed int goods id.
                        mTreasureGoodsId = (int)param;
                        mTreasureSameMap = false;
                    }
                    else
                    {
                        mTreasureSameMap = true;
                    }
                    // The screen is closed before it is opened, so it starts fresh with the goods
                    // id even if it was already showing.
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.TREASURE_UI, null);
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.TREASURE_UI, mTreasureGoodsId);
                    break;
                }

            case 25:
                {
                    TreasureUI treasureUI = GetOpennedUi(XBModuleDefine.DefineRoleHead.TREASURE_UI) as TreasureUI;

                    if (treasureUI == null)
                    {
                        return;
                    }

                    // The data in param is applied first, so ContinueState works on the refreshed
                    // contents.
                    treasureUI.refresh(param);

                    treasureUI.ContinueState();

                    break;
                }

            case 26:
                {
                    TreasureUI treasureUI = GetOpennedUi(XBModuleDefine.DefineRoleHead.TREASURE_UI) as TreasureUI;

                    if (treasureUI == null)
                    {
                        return;
                    }

                    // Sub-codes 1 to 4 pick the treasure state. Codes 1 and 4 also update
                    // mTreasureSameMap. Any other value changes nothing.
                    int i = (int)param;

                    if (i == 1)
                    {
                        mTreasureSameMap = true;
                        treasureUI.OnDefaultState(true);
                    }
                    else if (i == 2)
                    {
                        treasureUI.OnTreasureArrived();
                    }
                    else if (i == 3)
                    {
                        treasureUI.ContinueState();
                    }
                    else if (i == 4)
                    {
                        mTreasureSameMap = false;
                        treasureUI.OnDefaultState(false);
                    }

                    break;
                }

            case 27:
                {
                    // With a null param, the current map name stays as it is.
                    if (roleHeadUI == null || param == null)
                    {
                        return;
                    }

                    string  mapName = param as string;
                    roleHeadUI.SetMapName(mapName);
                    break;
                }

            // 隐藏场景上其它角色的菜单
            case 28:
                {
                    RoleHeadUI roleheadUI = GetOpennedUi(XBModuleDefine.DefineRoleHead.UI_MAIN) as RoleHeadUI;

                    if(roleheadUI == null)
                    {
                        return;
                    }

                    // The second argument is the only difference between command 28 (true) and
                    // command 36 (false).
                    roleheadUI.ShowHideRoleMenu((bool)param, true);

                    break;
                }
            case 36:
                {
                    RoleHeadUI roleheadUI = GetOpennedUi(XBModuleDefine.DefineRoleHead.UI_MAIN) as RoleHeadUI;

                    if (roleheadUI == null)
                    {
                        return;
                    }

                    roleheadUI.ShowHideRoleMenu((bool)param , false);

                    break;
                }

            // 显示场景特效
            case 29:
                {
                    // param.ToString() throws when param is null. If the effect screen is closed
                    // it is opened with the name; otherwise the open screen shows the effect.
                    string name = param.ToString();
                    ASteinUIBase a = GetOpennedUi(XBModuleDefine.DefineRoleHead.EFFECT_UI);
                    if (a == null)
                    {
                        OpenUI(XBModuleDefine.DefineRoleHead.EFFECT_UI, name);
                    }
                    else
                    {
                        (a as EffectUI).ShowSceneEffect(name);
                    }
                    break;
                }

            // 显示换场景特效
            case 30:
                {
                    RoleHeadUI roleheadUI = GetOpennedUi(XBModuleDefine.DefineRoleHead.UI_MAIN) as RoleHeadUI;

                    if (roleheadUI == null)
                    {
                        return;
                    }

                    // Needs no param; it only plays the scene change effect on the main screen.
                    roleheadUI.ShowChanegSceneEffect();

                    break;
                }

            case 40:
                {
                    RoleHeadUI roleheadUI = GetOpennedUi(XBModuleDefine.DefineRoleHead.UI_MAIN) as RoleHeadUI;

                    if (roleheadUI == null)
                    {
                        return;
                    }

                    // param must be a boxed int group id.
                    int groupId = (int)param;

                    roleheadUI.PauseBMGForChatAudio(groupId);

                    break;
                }
            //收到加速回包
            case 50:
                {
                    RoleHeadUI roleheadUI = GetOpennedUi(XBModuleDefine.DefineRoleHead.UI_MAIN) as RoleHeadUI;

                    if (roleheadUI == null)
                    {
                        return;
                    }
                    ProtoBase.C0010_SpeedUpDecideRespMessage speedUpDecideRespMessage = param as ProtoBase.C0010_SpeedUpDecideRespMessage;

                    // Stores the server time from the reply together with the local whole-second
                    // time it arrived. Both are kept on RoleHeadUI.
                    roleheadUI.mSpeedUpServerTime = speedUpDecideRespMessage.currentDateTime;
                    roleheadUI.mLastSpeedUpSendTime = (int)Time.realtimeSinceStartup;

                    break;

                }

            //外围更新梵境地下城模块
            case 61:
                if (roleHeadUI != null)
                {
                    // param is unboxed as EnumFjdxStage.
                    EnumFjdxStage type = (EnumFjdxStage)param;
                    roleHeadUI.SetFjdxObjState(type);
                }
                break;

            // 更新经验双倍信息
            case 62:
                {
                    if (roleHeadUI != null)
                    {
                        // param should be a C0316 double experience notice. RefreshDoubleExp
                        // receives it whole.
                        ProtoMap.C0316_MapDoubleExpInfoNotifyMessage message = param as ProtoMap.C0316_MapDoubleExpInfoNotifyMessage;

                        roleHeadUI.RefreshDoubleExp(message);
                    }
                    break;
                }

            // Commands 63 and 64 start and stop the play timer. Commands 65 and 66 start and stop
            // the clock timer.
            case 63:
                {
                    if (roleHeadUI != null)
                    {
                        // param must be a boxed int, or the cast throws.
                        int time = (int)param;
                        roleHeadUI.StartPlayTime(time);
                    }

                    break;
                }

            case 64:
                {
                    if (roleHeadUI != null)
                    {
                        roleHeadUI.StopPlayTime();
                    }
                    break;
                }
            case 65:
                {
                    if (roleHeadUI != null)
                    {
                        int time = (int)param;
                        roleHeadUI.StartPlayClockTime();
                    }

                    break;
                }

            case 66:
                {
                    if (roleHeadUI != null)
                    {
                        roleHeadUI.StopPlayClockTime();
                    }
                    break;
                }

            // 收到spine消息，关掉雇佣vip弹窗
            case 82:
                if (roleHeadUI != null)
                {
                    // Only hides the tip on the main screen; param is not read.
                    roleHeadUI.HideVipTip();
                }
                break;

            // 关闭变身菜单
            case 37:
                if (roleHeadUI != null)
                {
                    roleHeadUI.CloseRoleMenu();
                }
                break;

            // This case and the later ones use named constants from XBModuleDefine. Their values
            // must differ from every literal code above, or the switch does not compile.
            case XBModuleDefine.DefineRoleHead.SoulGuide:
                {
                    // 打开场景灵魂引导
                    ASteinUIBase mainui = GetOpennedUi(XBModuleDefine.DefineRoleHead.UI_MAIN);
                    if (mainui != null)
                    {
                        (mainui as RoleHeadUI).SceneSoulGuide();
                    }
                    break;
                }

            // 开始匹配
            case 67:
                {
                    if (roleHeadUI != null)
                    {
                        // Commands 67 and 68 pass param unchanged to start and stop matching.
                        roleHeadUI.StartMatch(param);
                    }

                    break;
                }

            case 68:
                {
                    if (roleHeadUI != null)
                    {
                        roleHeadUI.StopMatch(param);
                    }

                }
                break;

            // 天气
            case 96:
                {
                    if (roleHeadUI != null)
                    {
                        // With a param that is not a MapWeatherItem, RefreshWeather receives null.
                        roleHeadUI.RefreshWeather(param as MapWeatherItem);
                    }

                    break;
                }
            case 97:
                {
                    if (roleHeadUI != null)
                    {
                        roleHeadUI.RefreshAngleView();
                    }

                    break;
                }

            // 成就任务
            case XBModuleDefine.DefineRoleHead.TASK_ACHIEVE_SHOW:
                {
                    if (roleHeadUI != null)
                    {
                        // param is passed unchanged; TASK_ACHIEVE_UPDATE later reads only the
                        // current count.
                        roleHeadUI.RefreshTaskArchieve(param);
                    }

                    break;
                }

            // 更新成就任务
            case XBModuleDefine.DefineRoleHead.TASK_ACHIEVE_UPDATE:
                {
                    if (roleHeadUI != null)
                    {
                        // param must be a C1781 game play change notice; only curNum is used.
                        ProtoGamePlay.C1781_GamePlayModifyNotifyMessage message = param as ProtoGamePlay.C1781_GamePlayModifyNotifyMessage;
                        roleHeadUI.UpdateTaskArchieve(message.curNum);
                    }

                    break;
                }

            // 关闭任务成就
            case XBModuleDefine.DefineRoleHead.TASK_ACHIEVE_CLOSE:
                {
                    if (roleHeadUI != null)
                    {
                        roleHeadUI.CloseTaskArchieve();
                    }

                    break;
                }

            case XBModuleDefine.DefineRoleHead.REFRESH_TRANSFORM:
                {
                    if (roleHeadUI != null)
                    {
                        roleHeadUI.RefreshTransform();
                    }

                    break;
                }

            // 转职提示7
            case XBModuleDefine.DefineRoleHead.SPECIAL_UI_ADD:
                {
                    if (roleHeadUI != null)
                    {
                        // Also reached from command 12 once for each queued unlock entry.
                        roleHeadUI.AddSpecialUI(param);
                    }

                    break;
                }

            // 当前特殊界面结束
            case XBModuleDefine.DefineRoleHead.SPECIAL_UI_NEXT:
                {
                    if (roleHeadUI != null)
                    {
                        roleHeadUI.NextSpecialUI(param);
                    }

                    break;
                }

            // 成就引导
            case XBModuleDefine.DefineRoleHead.Task_Achieve_CheckGuide:
                {
                    // Works on the achievement screen rather than the main screen, and does
                    // nothing if that screen is closed.
                    TaskAchieveUI taskAchieveUI = GetOpennedUi(XBModuleDefine.DefineRoleHead.UI_TASK_ACHIEVE) as TaskAchieveUI;

                    if (taskAchieveUI == null)
                    {
                        return;
                    }

                    taskAchieveUI.CheckGuide();
                    break;
                }

            // 灵魂收集
            case XBModuleDefine.DefineRoleHead.SOUL_GATHER_UI:
                {
                    // SOUL_GATHER_UI is used both as the operation code and as the screen id to
                    // look up.
                    SoulGatherUI soulGatherUI = GetOpennedUi(XBModuleDefine.DefineRoleHead.SOUL_GATHER_UI) as SoulGatherUI;
                    if (soulGatherUI != null)
                    {
                        soulGatherUI.OnPlayGuide();
                    }

                    break;
                }
             // 神装部位
            case XBModuleDefine.DefineRoleHead.REFRESH_MENU:
                {
                    if (roleHeadUI != null)
                    {
                        // Needs no param; refreshes the main screen's menu.
                        roleHeadUI.RefreshMenuForGodEquip();
                    }

                    break;
                }
            // 刷新头像
            case XBModuleDefine.DefineRoleHead.REFRESH_HEAD :
                {
                    if (roleHeadUI != null)
                    {
                        roleHeadUI.RefreshHead();
                    }
                    break;
                }

            // 自动跳转采集移动的目标点
            case XBModuleDefine.DefineRoleHead.LIFESKILL_AUTO_GATHER:
                {
                    if (roleHeadUI != null)
                    {
                        // Needs no param; RoleHeadUI works out the gather target.
                        roleHeadUI.AutoGotoGatherPos();
                    }
                    break;
                }

            // 藏宝图点击回调
            case XBModuleDefine.DefineRoleHead.TREASURE_AUTO:
                {
                    TreasureUI mTreasureUI = GetOpennedUi(XBModuleDefine.DefineRoleHead.TREASURE_UI) as TreasureUI;
                    if (mTreasureUI != null)
                    {
                        // Runs the treasure screen's click handler with a null sender.
                        mTreasureUI.ContinueStateOnClick(null);
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// 在这里注册该模块下的所有ui以便模块对ui进行管理
    /// </summary>
    protected override void RegistUIs()
    {
        // Each entry gives a screen id, its asset name, its UI class and false. The commands above
        // can only reach screens that have an entry here. UI_LEVELUP and UI_LEVELUP_GENERAL share
        // the asset name "LevelupUI" but use different classes.
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.UI_MAIN, "role_head_ui", typeof(RoleHeadUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.POP_TEXT_UI, "pop_up_text_ui", typeof(PopupTextUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.BUFF_UI, "bufff_ui", typeof(BuffUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.BossShoutUI, "BossShoutUI", typeof(BossShoutUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.SecMainFunction, "SecondMenuSysUI", typeof(SecondMenuSysUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.PK_TYPE_SELECT_UI, "pvp_type_select_ui", typeof(PKTypeSelectUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.Fight, "GetFight", typeof(GetFight), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.GetItemMethod, "GetItemUI", typeof(GetItemUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.Play_Notice, "PlayNotice", typeof(PlayNoticeUI), false));

        // Commands 22 and 23 open and close this screen.
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.PlayerOperationUI, "PlayerOperationUI", typeof(PlayerOperationUI), false));
        // 对藏宝图界面进行了改造
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.TREASURE_UI, "TreasureUINew", typeof(TreasureUI), false));

        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.UI_CHAPTER_TIP, "ChapterTipUI", typeof(ChapterTipUI), false));
        
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.JumpTargetUI, "JumpSelectUI", typeof(JumpTargetUI), false));
        //地图系统缩放按钮
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.MAP_BTN_UI, "MapBtnUI", typeof(MapBtnUI), false));
        // Opened with the seconds to count down (the union soul screen's remaining time).
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.CountDown, "CountDownUI", typeof(CountDownUI), false));
        // Opened by the path guide notice (C0214) with the point to head for.
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.MAP_POINTER_DIR, "MapPointerDirUI", typeof(MapPointerDirUI), false));
        // Command 29 opens this screen with an effect name when it is not already open.
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.EFFECT_UI, "effectContaiiner", typeof(EffectUI), false));

        //起名UI
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.NEW_NAME_UI, "ReNamePanel", typeof(NewNameUI), false));

        // 副本中波次倒计时
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.INSTANCE_WAVE_COUNT_DOWN, "InstanceWaveCountDown", typeof(InstanceWaveCountDown), false));

        // 遮蔽UI公共界面(为了满足遮蔽UI功能)
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.HideScreenUIMask, "HideScreenUIPanel", typeof(HideScreenUIMask), false));

        // 成就任务面板
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.UI_TASK_ACHIEVE, "TaskAchieveUI", typeof(TaskAchieveUI), false));
        // 成就任务武器技能
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.UI_TASK_ACHIEVE_SKILL, "TaskArchieveSkillUI", typeof(TaskAchieveSkillUI), false));

        // 右侧飘字
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.UI_PLAY_HINT, "PlayHintUI", typeof(PlayHintUI), false));

        // 轮盘等级提升
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.UI_LEVELUP, "LevelupUI", typeof(LevelupUI), false));

        // 基础等级提升
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.UI_LEVELUP_GENERAL, "LevelupUI", typeof(LevelupGeneralUI), false));

        // 进入场景
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.UI_ENTER_SCENE, "EnterSceneUI", typeof(EnterSceneUI), false));

        // 转职顶栏
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.UI_PRESTIGE_UP, "PrestigeUpUI", typeof(PrestigeUpUI), false));

        // 转职光效
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.UI_LIGHT_UP, "LightUpUI", typeof(LightUpUI), false));

        // 灵魂收集UI
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineRoleHead.SOUL_GATHER_UI, "SoulGatherUI", typeof(SoulGatherUI), false));



    }
}
