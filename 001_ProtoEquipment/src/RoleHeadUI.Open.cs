/*
 * Drives the main HUD (role head, exp and HP bars, target and boss panels, buffs and per-scene
 * widgets) for the RoleHeadUI partial class. OnStart, OnOpenBegin and OnOpenComplete each
 * subscribe to game-wide events; the handlers then keep the widgets in step with the role, the
 * selected target and the current scene. OnOpenComplete runs HandleOnSceneLoadEvent once directly,
 * so the current scene's layout is applied before any load event arrives. HandleOnSceneLoadEvent
 * first sets every shared widget to a default and then lets a switch on the scene type override
 * those defaults. Target handlers are attached per actor and detached when the target changes or
 * the actor is removed.
 */
using UnityEngine;
using System.Collections.Generic;
using Albenor.Commons.Network;

/// <summary> 首页界面 </summary>
public partial class RoleHeadUI : ASteinUIBase
{
    #region Mono Method
    /// <summary>
    /// Sets the HUD's starting hidden states and subscribes to item, buff, button, transform and
    /// player-view events. packUp starts false and the menu sprite is tweened to -180 degrees about
    /// the z axis over 0.2 seconds to match that state.
    /// </summary>
    public override void OnStart(object param = null)
    {
        InitSpeedUpCheck();
        NGUITools.SetActive(bossObj, false);
        bossIndicatorObj.SetActive(false);

        NGUITools.SetActive(buffContainter.widgetGo, false);
        NGUITools.SetActive(buffBtn, false);
        ColorUtils.GraySprite(smallMapBg, false);

        NGUITools.SetActive(targetHeadRoot, false);
        levelHintLabel.gameObject.SetActive(false);

        SetMapName(null);

        timeleft = updateInterval;

        AndroidCommon.CallAndroid("Battery");

        packUp = false; //指示主菜单按钮展开和关闭状态变量
        TweenRotation.Begin(menuFunctionSpt.gameObject, 0.2f, Quaternion.Euler(Vector3.forward * -180f));

        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt += HandleDoubleExpUpdateEvt;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt += HandleDoubleExpNumChangeEvt;
        RoleCharacter.GetInstance().buffChangeEvt += OnRoleBuffChange;
        RoleCharacter.GetInstance().RolePlayer.OnButton20PressInvoke += OnButton20Pressed;
        SoulManager.GetInstance().OnTransformCDChange += OnTransformChangeInvoke;
        SoulManager.GetInstance().OnTransformPersistChange += OnTransformPersistChangeInvoke;
        XBCharacterManager.GetInstance().OnPlayerViewChange += OnPlayerViewChangeInvoke;
        SoulManager.GetInstance().OnActive += RefreshTransform;
        SetFjdxObjState(EnumFjdxStage.Close);
        StopMatch(null);
    }

    /// <summary>
    /// The exit button is shown only when the button is released and the current scene data allows
    /// an exit, so pressing hides it in every scene.
    /// </summary>
    void OnButton20Pressed(bool bPressed)
    {
        quit.SetActive(!bPressed && SteinSceneManager.GetInstance().CurSceneData.isShowExit);
    }

    

    /// <summary>
    /// Every load progress event except LoadComplete is ignored, so the layout is rebuilt once per
    /// scene. The unconditional resets must come before the scene-type switch: the switch only
    /// overrides them, and reordering would let the defaults undo per-scene choices.
    /// </summary>
    void HandleOnSceneLoadEvent(SceneLoadEventType eventType, float progress)
    {
        if (eventType != SceneLoadEventType.LoadComplete)
        {
            return;
        }
        StopPlayTime();
        StopPlayClockTime();
        bCloseRoleMenu = true;
        mDoubleExpPanel.SetActive(false);
        BattleDetailBtn.SetActive(false);
        rideBtn.gameObject.SetActive(true);
        fightPowerText.gameObject.SetActive(true);
        mVi18Obj.SetActive(SDKConnecterRoot.sIsSea && GameLangDataForm.sCurLanguageIndex == 4);
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineRoleHead.MODULE_ID, 28, true));
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefinePlaza.MODULE_ID, 1, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress, null);
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineRoleHead.MODULE_ID, 20, null));
        NGUITools.SetActive(quit, SteinSceneManager.GetInstance().CurSceneData.isShowExit);
        NGUITools.SetActive(functionRootObj, SteinSceneManager.GetInstance().showMenu && !RoleCharacter.GetInstance().IsGiveExp);
        RefreshSpecialFunctionList();
        NGUITools.SetActive(smallMapObj, SteinSceneManager.GetInstance().showMap);
        NGUITools.SetActive(openOrganBtn, false);
        ColorUtils.GraySprite(smallMapBg, !SteinSceneManager.GetInstance().clickMap);
        ColorUtils.GraySprite(menuFunctionBtn.GetComponent<UISprite>(), !SteinSceneManager.GetInstance().showMainMenu);
        menuFunctionBtn.SetActive(SteinSceneManager.GetInstance().showMainMenu);
        menuFunctionBtn.GetComponent<Collider>().enabled = SteinSceneManager.GetInstance().showMainMenu;
        mHeadIcon.gameObject.GetComponent<Collider>().enabled = true;
        mBossViewGuide.SetActive(false);
        roleBagBtn.widgetGo.SetActive(true);
        NGUITools.SetActive(test_ui_tl, true);
        RefreshTransform();
        NGUITools.SetActive(vip, false);
        NGUITools.SetActive(bossObj, false);
        bossIndicatorObj.SetActive(false);
        ProcessFightState();
        // 65 is the default auto-fight distance; BattleLogic and CopyLogic raise it to 200 in the
        // switch below.
        RoleCharacter.GetInstance().SetAutoFightDis(65);
        ImproveSelfBtn.SetActive(false);
        vipBtn.SetActive(false);
        RefreshWeather(SteinSceneManager.GetInstance().mapWeather);
        expBarLabel.gameObject.SetActive(true);
        mViewBtn.gameObject.SetActive(SteinSceneManager.GetInstance().sceneType != SceneType.StartGameInst);
        // The achievement panel stays hidden after a load while mMsg1780 is null or the scene
        // disables gameplay display.
        mTaskArchievePanel.SetActive(mMsg1780 != null && !SteinSceneManager.GetInstance().notShowGamePlay);

        // StartGameInst is skipped here because its switch case writes a fixed "99" into the level
        // label instead.
        if (SteinSceneManager.GetInstance().sceneType != SceneType.StartGameInst)
        {
            this.roleLevelLabel.Text = RoleCharacter.GetInstance().ActorModel.Level.ToString();
        }

        // The wedding bless info survives only MarryParty and FactionCopyLogic loads; every other
        // scene type clears it.
        if (SteinSceneManager.GetInstance().sceneType != SceneType.MarryParty && SteinSceneManager.GetInstance().sceneType != SceneType.FactionCopyLogic)
        {
            weddingBlessInfo = null;
        }
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.UI_START_GAME_INSTANCE_GOAL, null);
        LoadMapSceneData();
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 1, SteinSceneManager.GetInstance().showChat);
        // Each case only adds to or overrides the defaults set above; empty cases keep those
        // defaults unchanged.
        switch (SteinSceneManager.GetInstance().sceneType)
        {
            case SceneType.BattleLogic:
                NGUITools.SetActive(ImproveSelfBtn, false);
                RoleCharacter.GetInstance().SetAutoFightDis(200);
                break;
            case SceneType.DPS:
            case SceneType.AngleChest:
                break;
            case SceneType.TowerLogic:
                break;
            // CopyLogic and FactionLogic share the hidden target head, but only CopyLogic also
            // widens the auto-fight distance, marks IsCopyLogicBefore and clears TaskKillMonstId.
            case SceneType.CopyLogic:
            case SceneType.FactionLogic:
            {                    
                targetHeadRoot.SetActive(false);
                if (SteinSceneManager.GetInstance().sceneType == SceneType.CopyLogic)
                {
                    RoleCharacter.GetInstance().SetAutoFightDis(200);
                    IsCopyLogicBefore = true;
                    RoleCharacter.GetInstance().TaskKillMonstId = string.Empty;
                }
            }
                
                break;
            case SceneType.SoulGatherMap:
                break;
            case SceneType.ArenaServer3V3:
            case SceneType.Arena2V2:
            case SceneType.WaterMap:
                targetHeadRoot.SetActive(false);
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_BATTLE, null);
                NGUITools.SetActive(buffContainter.widgetGo, false);
                NGUITools.SetActive(buffBtn, false);
                NGUITools.SetActive(test_ui_tl, false);
                break;
            case SceneType.FactionWar:
                targetHeadRoot.SetActive(false);
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionFight.MODULE_ID, 3, null);
                NGUITools.SetActive(ImproveSelfBtn, false);
                break;
            case SceneType.ArenaServer1V1:
                targetHeadRoot.SetActive(false);
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_BATTLE_1V1, null);
                NGUITools.SetActive(buffContainter.widgetGo, false);
                NGUITools.SetActive(buffBtn, false);
                NGUITools.SetActive(test_ui_tl, false);
                break;
              // The starting instance strips most of the HUD: quest, skill, chat and bag widgets
              // are closed or hidden, and the level label shows "99" rather than the role's level.
              case SceneType.StartGameInst:
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE, null);
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.OP_ShowOrHideSkillObj, false);
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 1, null); //关闭聊天界面
                RoleCharacter.GetInstance().RolePlayer.StartGameInstSkillSpeDo(false); //关闭活动技能按钮
                expBarLabel.gameObject.SetActive(false);
                roleBagBtn.widgetGo.SetActive(false);
                rideBtn.gameObject.SetActive(false);
                mTaskArchievePanel.SetActive(false);
                fightPowerText.gameObject.SetActive(false);
                vipBtn.SetActive(false);
                this.roleLevelLabel.Text = "99";
                break;
            case SceneType.ArenaLogic:
                IsCopyLogicBefore = true;
                break;
            case SceneType.AnswerActivity:
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAnswer.MODULE_ID, XBModuleDefine.DefineAnswer.UI_MAIN, null); //打开答题界面
                TransformPointManager.GetInstance().GetAnswerEffInfo();
                break;  
            case SceneType.ArenaTeam4:
                targetHeadRoot.SetActive(false);
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_BATTLE_MELEEFOUR, null);
                break;
            case SceneType.GuMuZhengBa:
                break;
            case SceneType.Siega:
                mTaskArchievePanel.SetActive(false);
                break;
            case SceneType.Week:
                SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE, false);
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.UI_INSTANCE_WEEK, null);
                break;
            case SceneType.SANXIAO:
                targetHeadRoot.SetActive(false);
                NGUITools.SetActive(test_ui_tl, false);
                break;
            case SceneType.PartnerLongRaid:
                targetHeadRoot.SetActive(false);
                NGUITools.SetActive(test_ui_tl, false);
                // The LongRaid UI with id 3 is closed and then opened again, so it starts fresh on
                // every load of this scene.
                SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineVirtualJoystick.MODULE_ID,XBModuleDefine.DefineVirtualJoystick.UI_MAIN,false);
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLongRaid.MODULE_ID, 3, null);
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLongRaid.MODULE_ID, 3, null);
                break;
            case SceneType.UnionResPointFight:
                break;
            case SceneType.HideAndSeek:
            case SceneType.YaoXian:
                //隐藏升级按钮
                ImproveSelfBtn.SetActive(false);
                break;
            case SceneType.FourSeas:
                targetHeadRoot.SetActive(false);
                NGUITools.SetActive(buffContainter.widgetGo, false);
                NGUITools.SetActive(buffBtn, false);
                NGUITools.SetActive(test_ui_tl, false);
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTombKing.MODULE_ID, 6, null);
                break;
            case SceneType.FourSeasFinal:
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTombKing.MODULE_ID, 2, null);
                break;
            // ImproveSelfBtn is first activated and then set by the level check, so the check
            // decides the final state; for example level 20 hides it and level 21 shows it.
            default:
                ImproveSelfBtn.SetActive(true);
                vipBtn.SetActive(false);
                RefreshBuff();
                NGUITools.SetActive(ImproveSelfBtn,RoleCharacter.GetInstance().Level >= 21);
                break;
        }

        // Scene-specific panels opened by earlier scenes are closed whenever the new scene is not
        // the one that owns them.
        if (SteinSceneManager.GetInstance().sceneType != SceneType.Week)
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.UI_INSTANCE_WEEK, null);
        }

        if (SteinSceneManager.GetInstance().sceneType != SceneType.UnionResPointFight && SteinSceneManager.GetInstance().sceneType != SceneType.YaoxianNew)
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineUnionResPointFight.MODULE_ID, 1, null);
        }

        if (SteinSceneManager.GetInstance().sceneType != SceneType.UnionSoul)
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineUnionSoul.MODULE_ID, XBModuleDefine.DefineUnionSoul.UI_BATTLE, null);
        }

        AutoFollowNpcManager.GetInst().StopFollow();

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.GOAL_CLOSE, null);

        // Only BossHome restarts the clock timer here; the timers were stopped at the top of this
        // method for every scene.
        if (SteinSceneManager.GetInstance().sceneType == SceneType.BossHome)
        {
            StartPlayClockTime();
        }
        else if (SteinSceneManager.GetInstance().sceneType == SceneType.UnionResFight)
        {
            this.BattleDetailBtn.SetActive(true);
            // The click handler is assigned rather than added, so repeated UnionResFight loads
            // leave exactly one handler on the button.
            UIEventListener.Get(this.BattleDetailBtn).onClick = OnUnionResFightDetail;
        }

        // The role's HUD name is shown only in the six scene types listed; every other scene hides
        // it.
        RoleCharacter.GetInstance().RolePlayer.HideHudName(!(SteinSceneManager.GetInstance().sceneType == SceneType.MainCity || SteinSceneManager.GetInstance().sceneType == SceneType.FactionWarLogic|| SteinSceneManager.GetInstance().sceneType == SceneType.UnionResFight ||
            SteinSceneManager.GetInstance().sceneType == SceneType.AngleChest || SteinSceneManager.GetInstance().sceneType == SceneType.MarryParty||
            SteinSceneManager.GetInstance().sceneType ==SceneType.DefaultLogic));

        // In MainCity, DefaultLogic and FactionLogic the match panel is only turned on when a
        // match timer exists; with no timer it keeps whatever state it had.
        if(SteinSceneManager.GetInstance().sceneType == SceneType.MainCity || SteinSceneManager.GetInstance().sceneType == SceneType.DefaultLogic
            || SteinSceneManager.GetInstance().sceneType == SceneType.FactionLogic)
        {
            if(null != this.mMatchTimer)
                this.mMatchPanel.SetActive(true);
        }
        else
        {
            this.mMatchPanel.SetActive(false);
        }

        SetPkType();
        //更换场景时重新拍列菜单
        if (this.menuContainer != null)
        {
            this.menuContainer.container.Reposition();
        }

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.OP_ShowOrHideJumpObj, true);
        
        if (SteinSceneManager.GetInstance().sceneType == SceneType.MainCity
            ||SteinSceneManager.GetInstance().sceneType == SceneType.DefaultLogic )
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineTombKing2.MODULE_ID, XBModuleDefine.DefineTombKing2.UI_TOMBKING, null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineTombKing2.MODULE_ID, XBModuleDefine.DefineTombKing2.UI_FINGHTRANK, null);
        }

        if (SteinSceneManager.GetInstance().sceneType != SceneType.UnionCityMap)
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineUnionCityFight.MODULE_ID, UnionCityFightModule.UI_ID_BATTLE, null);
        }
    }

    /// <summary>
    /// Sets a flag and timestamp that other members of the class read. realtimeSinceStartup is not
    /// scaled by Time.timeScale, so the stored time keeps advancing even when the game is paused or
    /// slowed.
    /// </summary>
    void ProcessFightState()
    {
        this.mPrcessFightState = true;

        this.mPrcessFightTime = Time.realtimeSinceStartup;
    }

    #endregion
    /// <summary>
    /// Subscribes the role, scene, battle and red-point handlers and then pulls the current values
    /// once, so the widgets are correct before any change event fires. OnSceneLoadEvent receives
    /// two handlers here: GetNewGamePlayEvent and HandleOnSceneLoadEvent.
    /// </summary>
    public override void OnOpenBegin()
    {
        RoleCharacter.GetInstance().SetTargeSelecterEvent(ShowOrHideGatherTip);
        SteinSceneManager.GetInstance().OnSceneLoadEvent += GetNewGamePlayEvent;
        RoleCharacter.GetInstance().buffChangeEvt += HandlebuffChangeEvt;
        RoleCharacter.GetInstance().actorTargetChangeEvt += ActorTargetChangeEvt;
        RoleCharacter.GetInstance().RolePlayer.PkTypeChangeEvt += PkTypeChangeEvt;
        RoleCharacter.GetInstance().ActorModel.OnHpChange += RoleHpChange;
        RoleCharacter.GetInstance().ActorModel.OnPowChange += PowChange;
        RoleCharacter.GetInstance().OnActorGiveExpEct += GiveExpEvt;
        RoleCharacter.GetInstance().ActorModel.OnVipChange += VipChange;
        GameMainManager.GetInstance().BattleStateChangeInvoke += RoleBattleStateChange;
        RedPointSystem.GetInstance().onNormalPointChangeInvoke += OnRedPointChangeInVoke;

        CharacterModel cm = RoleCharacter.GetInstance().ActorModel;
        cm.OnLevelChange += HandleOnRoleLevelChange;
        cm.OnExpChange += HandleOnExpChange;
        // At max level the bar is full and shows a fixed localized string. A MaxLevel of 0 or less
        // skips this branch, so the ratio is shown instead.
        if (cm.MaxLevel > 0 && cm.Level >= cm.MaxLevel)
        {
            expBar.Value = 1;
            this.expBarLabel.text = ManualLangCommon.GetString(858, false) + "    ";
        }
        else
        {
            // The float cast prevents integer division. For example, CurExp 250 with NextLevelExp
            // 1000 gives a bar value of 0.25 and a label ending in "25%" ("f0" rounds to a whole
            // number).
            expBar.Value = cm.CurExp / (float)cm.NextLevelExp;
            expBarLabel.text = ManualLangCommon.GetString(460000, false) + (100 * (float)cm.CurExp / (float)cm.NextLevelExp).ToString("f0") + "%";
        }
        // The HP bar is zeroed and then set from the current HP, so the first display does not
        // depend on the bar's earlier value.
        mHpProgress.Value = 0;
        RoleHpChange(RoleCharacter.GetInstance().ActorModel.CurHp);
        SteinSceneManager.GetInstance().OnSceneLoadEvent += HandleOnSceneLoadEvent;
        SteinCharacterManager.GetInstance().OnCharacterRemove += HandleOnCharacterRemove;
        AddFunctionList();
        SetPkType();
        // PkTypeChangeEvt and HandleVipLevelChange are called directly with the current values,
        // because their events only fire on later changes.
        PkTypeChangeEvt(RoleCharacter.GetInstance().RolePlayer.PkType);
        HandleVipLevelChange(RoleCharacter.GetInstance().RolePlayer.VipLevel);
        RoleCharacter.GetInstance().ActorModel.AttChangeEvt += OnAttChangeText;
        SetFightPowerText(RoleCharacter.GetInstance().ActorModel.GetAtt(18));
        AddAutoFight();
        AddAutoRoad();

        selectIcon.IconID = -1;
        bossHeadIcon.IconID = -1;
        // The head is first set with -1 and 0 and then with the player's career and head icon, so
        // the player's values are what remain.
        CommonTools.SetCareerHead(this.mHeadIcon, -1, 0);
        CommonTools.SetCareerHead(this.mHeadIcon, RoleCharacter.GetInstance().PlayerModel.Career, RoleCharacter.GetInstance().PlayerModel.HeadIcon);
        // While sChecking is true, the SDK vip sprite is replaced by a single-space sprite name
        // instead of the looked-up vip type.
        if(!SDKConnecterRoot.sChecking)
            mHeadMsdkIcon.spriteName = CommonTools.GetSDKUserVipType(SDKConnecterRoot.sPlateformUserVipType);
        else
            mHeadMsdkIcon.spriteName = " ";
    }

    void PowChange()
    {
        UpdatePow();
    }

    /// <summary>
    /// Besides updating the vip widgets, this shows a tip at full alpha with the new level
    /// formatted in. It restarts the alpha tween, and HideVipTip deactivates the tip when the tween
    /// finishes.
    /// </summary>
    void VipChange(int level)
    {
        HandleVipLevelChange(level);
        vipTips.alpha = 1;
        vipTips.gameObject.SetActive(true);
        vipTips.text = string.Format(ManualLangCommon.GetString(819, false), level);
        TweenAlpha ta = vipTips.GetComponent<TweenAlpha>();
        ta.ResetToBeginning();
        ta.SetOnFinished(HideVipTip);
    }

    public void HideVipTip()
    {
        vipTips.gameObject.SetActive(false);
    }

    /// <summary>
    /// While experience is being given, the function menu is hidden. Afterwards it returns to the
    /// scene's showMenu setting, which agrees with the !IsGiveExp check applied at scene load.
    /// </summary>
    void GiveExpEvt(bool bValue)
    {
        if (bValue)
        {
            functionRootObj.SetActive(false);
        }
        else
        {
            functionRootObj.SetActive(SteinSceneManager.GetInstance().showMenu);
        }
    }

    #region target 

    /// <summary>
    /// Swaps the selected target. The old target's five handlers are detached before the new one is
    /// stored, so a change of target leaves no handlers on the old actor. Selecting the same actor
    /// again returns early, before anything is detached.
    /// </summary>
    void ActorTargetChangeEvt(XBActorCharacter actor)
    {
        if (targetActor != null)
        {
            if(targetActor==actor)
                return;
            if (null != targetActor.ActorModel)
            {
                targetActor.ActorModel.OnBossOwnerChange -= HandleOnTargetOwnerChange;
                targetActor.ActorModel.OnHpChange -= HandleOnTargetHpChange;
                targetActor.ActorModel.OnRelationChange -= HandleOnTargetRelationChange;
                targetActor.ActorModel.OnNameChange -= HandleOnTargetNameChange;
                targetActor.OnActorPlaySkillNoticeEvt -= HandleOnActorPlaySkillNotice;
            }
        }

        // A null actor means no target: the stored target is cleared and the target head is
        // hidden.
        if (actor == null)
        {
            targetActor = null;
            HideTarget();
            NGUITools.SetActive(this.targetHeadRoot, false);
            return;
        }
        targetActor = actor;
        // An actor without a model is stored as the target but not passed to SelectTarget.
        if (actor.ActorModel != null)
        {
            SelectTarget(actor);
        }
    }


    /// <summary>
    /// Recomputes the exp bar with the same rule as OnOpenBegin; the curValue argument is ignored
    /// and the values are read from the role's model.
    /// </summary>
    void HandleOnExpChange(int curValue)
    {
        CharacterModel cm = RoleCharacter.GetInstance().ActorModel;
        if (cm.MaxLevel > 0 && cm.Level >= cm.MaxLevel)
        {
            expBar.Value = 1;
            this.expBarLabel.text = ManualLangCommon.GetString(858,false)+"    ";
        }
        else
        {
            expBar.Value = cm.CurExp / (float)cm.NextLevelExp;
            expBarLabel.text = ManualLangCommon.GetString(460000, false) + (100 * (float)cm.CurExp / (float)cm.NextLevelExp).ToString("f0") + "%";
        }
    }

    /// <summary>
    /// Detaches the target handlers from any removed actor, whether or not it is the current
    /// target; removing a delegate that was never added is a no-op in C#. Characters whose model is
    /// not an XBActor are ignored.
    /// </summary>
    void HandleOnCharacterRemove(ASteinCharacterBase character)
    {
        if (character == null)
        {
            return;
        }
        XBActor actor = character.CharacterModel as XBActor;
        if (actor == null)
        {
            return;
        }

        actor.OnHpChange -= HandleOnTargetHpChange;
        actor.OnBossOwnerChange -= HandleOnTargetOwnerChange;
        actor.OnRelationChange -= HandleOnTargetRelationChange;
        actor.OnNameChange -= HandleOnTargetNameChange;
        (character as XBActorCharacter).OnActorPlaySkillNoticeEvt -= HandleOnActorPlaySkillNotice;

        // If the removed character was the selected target, the target is cleared the same way a
        // null selection would clear it.
        if (character == targetActor)
        {
            targetActor = null;
            HideTarget();
            NGUITools.SetActive(this.targetHeadRoot, false);
        }
    }

    /// <summary>
    /// HP updates go to the boss bar or the normal target bar, depending on curTargetModel's IsBoss
    /// flag; nothing happens without a current target model.
    /// </summary>
    void HandleOnTargetHpChange(int curValue)
    {
        if (null != curTargetModel)
        {
            if (curTargetModel.IsBoss)
            {
                BosstHpChange(curValue);
            }
            else
            {
                TargetHpChange(curValue);
            }
        }
    }

    /// <summary>
    /// The boss name uses an NGUI [RRGGBB] colour prefix; a non-empty owner is appended through a
    /// localized format string, and an empty or null owner shows the bare name.
    /// </summary>
    void HandleOnTargetOwnerChange(string owner)
    {
        if (null != curTargetModel && curTargetModel.IsBoss)
        {
            if (string.IsNullOrEmpty(owner))
            {
                bossName.text = "[F1EBC3]" + curTargetModel.Name;
            }
            else
            {
                bossName.text = "[F1EBC3]" + curTargetModel.Name + string.Format(ManualLangCommon.GetString(1000658, false), owner);
            }
        }
    }


    void HandleOnTargetRelationChange(int curValue)
    {
        if (null != curTargetModel)
        {
            // A relation value of exactly 2 colours the name [ff0000]; any other value uses
            // [f9f4e0].
            selectNameText.text = ((curValue == 2) ? "[ff0000]" : "[f9f4e0]") + curTargetModel.Name;
        }
    }

    void HandleOnTargetNameChange(string newName)
    {
        if (null != curTargetModel)
        {
            // The colour is chosen from the model's Relation enum rather than an int, and the new
            // name from the argument is used instead of the model's Name.
            selectNameText.text = ((curTargetModel.Relation == ACTOR_RELATION.ACTOR_RELATION_ENEMY) ? "[ff0000]" : "[f9f4e0]") + newName;
        }
    }

    void HandleOnActorPlaySkillNotice(string newName,float time)
    {
        if (null != curTargetModel)
        {
            // The cast indicator appears only for a boss target and a positive time; the time is
            // divided by 1000 before StartTick, so 2500 becomes 2.5.
            if (time > 0 && curTargetModel.IsBoss)
            {
                this.bossIndicatorObj.gameObject.SetActive(true);
                this.bossIndicatorComp.StartTick(newName, time/1000f);
            }
        }
    }

    #endregion

    /// <summary>
    /// Updates the level label and the level-gated widgets whenever the role levels up.
    /// </summary>
    void HandleOnRoleLevelChange(int curValue)
    {
        this.roleLevelLabel.Text = curValue.ToString();
        // FactionWar and BattleLogic are skipped because scene load hides ImproveSelfBtn there;
        // elsewhere the same 21-level threshold as the default scene case applies.
        if(SteinSceneManager.GetInstance().sceneType!= SceneType.FactionWar&& SteinSceneManager.GetInstance().sceneType != SceneType.BattleLogic)
        {
            NGUITools.SetActive(ImproveSelfBtn, (curValue >= 21));
        }
        if (SteinSceneManager.GetInstance().sceneType == SceneType.DefaultLogic || SteinSceneManager.GetInstance().sceneType == SceneType.MainCity)
        {
            PlayNotcieManager.GetInstance().TryGetPlayItem();
        }
        if (SteinSceneManager.GetInstance().showAutoFight)
        {
            this.autoFightBtn.widgetGo.SetActive(false);
        }
        FellowManager.GetInst().UpdateBattleRedPoint();
    }

    /// <summary>
    /// Performs the initial sync after the UI has opened. The -1 arguments to the transform
    /// handlers and the direct scene-load call apply the current state without waiting for events.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        InitPowObj();       
        this.roleLevelLabel.Text = RoleCharacter.GetInstance().ActorModel.Level.ToString();
        this.roleNameLabel.Text = RoleCharacter.GetInstance().ActorModel.Name;
        OnTransformChangeInvoke(-1);
        OnTransformPersistChangeInvoke(-1);
        RoleBattleStateChange(RoleCharacter.GetInstance().InCombat);

        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 1, null);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 10, null);
        this.menuContainer.container.Reposition();

        // Calling the scene-load handler directly with LoadComplete applies the current scene's
        // layout on first open; any other event type would make it return at once.
        HandleOnSceneLoadEvent(SceneLoadEventType.LoadComplete, 1);
        SetAutoFindRoadState(RoleCharacter.GetInstance().IsAutoFindRoadState);

        if (SteinSceneManager.GetInstance().sceneType == SceneType.MainCity || SteinSceneManager.GetInstance().sceneType == SceneType.DefaultLogic)
        {
            PlayNotcieManager.GetInstance().TryGetPlayItem();
        }

        // Refreshes the red points once at open, because onNormalPointChangeInvoke only reports
        // later changes.
        OnRedPointChangeInVoke(0, 0, true);

        List<ItemCell> synthesisDatas = OutfitDataManager.GetInstance().GetSynthesisData();

        // Requests 523 and 1780 are sent with empty request messages each time the UI finishes
        // opening.
        ProtoGoods.C0523_GoodsMixFormulaReqMessage message523 = new ProtoGoods.C0523_GoodsMixFormulaReqMessage();
       
        Albenor.Commons.Network.Notification noti523 = GameServerHelper.GetInstance().GetMessage(523);
        noti523.SetData(message523);
        GameServerHelper.GetInstance().SendMessage(noti523);

        //请求玩法成就数据
        ProtoGamePlay.C1780_GamePlayReqMessage message1780 = new ProtoGamePlay.C1780_GamePlayReqMessage();
        Notification noti1780 = GameServerHelper.GetInstance().GetMessage(1780);
        noti1780.SetData(message1780);
        GameServerHelper.GetInstance().SendMessage(noti1780);

        mBossViewGuide.SetActive(false);

        RefreshAngleView();
        // Each handler is removed before it is added, so opening the UI more than once still
        // leaves a single subscription for both module UI events.
        SteinModuleManager.GetInstance().moduleUIOpenInvoke -= OnModuleUIOpenInvoke;
        SteinModuleManager.GetInstance().moduleUIOpenInvoke += OnModuleUIOpenInvoke;
        SteinModuleManager.GetInstance().moduleUICloseInvoke -= OnModuleUICloseInvoke;
        SteinModuleManager.GetInstance().moduleUICloseInvoke += OnModuleUICloseInvoke;
    }
    #region buff

    /// <summary>
    /// Any buff change, whatever its type, triggers a full rebuild of the buff row.
    /// </summary>
    void HandlebuffChangeEvt(BuffChangeType type, GameBuff buff)
    {
        RefreshBuff();
    }

    /// <summary>
    /// Builds the buff row from spriteBuffList, keeping only buffs with a positive icon and at most
    /// six, in list order. For example, eight buffs of which two have icon 0 give the first six
    /// that have icons.
    /// </summary>
    void RefreshBuff()
    {
        int buffCount = RoleCharacter.GetInstance().GetBuffCount();

        List<GameBuff> sourceList = RoleCharacter.GetInstance().spriteBuffList;
        List<GameBuff> displayList = new List<GameBuff>();
        for (int i = 0; i < sourceList.Count; i++)
        {
            if (sourceList[i].icon > 0)
            {
                displayList.Add(sourceList[i]);
                if (displayList.Count >= 6)
                {
                    break;
                }
            }
        }
        // With nothing to show, the row and button are hidden and the buff detail UI is closed, so
        // the detail UI never stays open with an empty row.
        if (displayList.Count <= 0)
        {
            NGUITools.SetActive(buffContainter.widgetGo, false);
            NGUITools.SetActive(buffBtn, false);
            base.Module.CloseUI(XBModuleDefine.DefineRoleHead.BUFF_UI, null);
            return;
        }
        else
        {
            NGUITools.SetActive(buffContainter.widgetGo, true);
            NGUITools.SetActive(buffBtn, true);
            // The container is cleared before the new contents are set.
            buffContainter.container.Clear();
            buffContainter.SetContents(displayList.ToArray(), -1);
        }
    }

    /// <summary>
    /// The buff list request (313) is sent only while the buff detail UI is not open, so clicks
    /// while it is already open send nothing.
    /// </summary>
    void OnBuffClick(GameObject pObj)
    {
        if (base.Module.GetOpennedUi(XBModuleDefine.DefineRoleHead.BUFF_UI) == null)
        {
            var msg = new ProtoRole.C0313_RoleBuffListReqMessage();
            Notification req = GameServerHelper.GetInstance()
                .GetMessage(313);
            req.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(req);
        }
    }
    #endregion
}
