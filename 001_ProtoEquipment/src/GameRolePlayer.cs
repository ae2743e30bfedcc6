/*
 * Models the locally controlled role on top of XBPlayer. It owns one manager per goods container,
 * turns button and axis input into movement and skill casts, and keeps the skill lists and their
 * cooldowns. Each frame, FrameUpdate reads the axes, polls every button wrapper (whose click,
 * press and drag callbacks land in the HandleButton methods), ticks skill cooldowns and updates
 * the item manager. Goods notifications enter through ProcessGoodsListMessage, which clears
 * containers first, routes each operation by container type to an Update method, and only then
 * raises the update signals. The constructor subscribes to the server connector, and Release
 * removes that subscription. Token values, the evil value and HP changes are intercepted to drive
 * alerts, sounds and the low blood screen warning.
 */
using ProtoGoods;
using ProtoLogin;
using ProtoSkill;
using Albenor.Commons.Asynchronous;
using Albenor.Commons.Network;
using System;
using System.Collections.Generic;
using UnityEngine;

public sealed class GameRolePlayer : XBPlayer
{
    //装备管理器
    private EquipmentManager _equipmentManager;
    //物品管理器
    private ItemManager _itemManager;
    //宝石管理器
    private GemManager _gemManager;
    //任务管理器
    private GameQuestManager _questManager;
    //碎片管理器
    private ClipManager _ChipManager;
    //仓库管理器
    private WareHouseManager _wareHouseManager;
    //黄金装备管理器
    private GoldBodyManager _goldBodyManager;

    //---------------------------------------
    //-------------输入相关变量--------------
    //---------------------------------------

    private List<SteinButtonWrapper> mButtonWrappers = new List<SteinButtonWrapper>();

    /// <summary>
    /// Raw horizontal axis value, read each frame by HandleAxisInput and combined with the vertical
    /// value in ManualMove.
    /// </summary>
    private float mAxisH;

    /// <summary>
    /// Raw vertical axis value; a nonzero value in either axis counts as manual movement and
    /// interrupts auto fight and auto follow.
    /// </summary>
    private float mAxisV;

    /// <summary>
    /// Set from outside this class: the next Fire0 click is swallowed and the flag cleared, so one
    /// click is skipped per setting.
    /// </summary>
    public bool mSkipOnce;

    /// <summary>
    /// Receives the Fire20 press state, but only while the equipment skill list holds more than one
    /// skill.
    /// </summary>
    public SteinBoolDele OnButton20PressInvoke;

    /// <summary>
    /// Raised on a Fire20 drag only after a press has been recorded and not yet reset by a click,
    /// and only with more than one equipment skill.
    /// </summary>
    public SteinSimpleDele OnButton20DragInvoke;

    /// <summary>
    /// Whether Fire20 is held: the press handler sets it, a click resets it, and it gates drag
    /// forwarding.
    /// </summary>
    private bool bPress = false;

    //---------------------------------------
    //-------------技能相关变量--------------
    //---------------------------------------

    private XBSkillList mCurSkillList;

    //正常技能列表
    private XBSkillList mNormalSkillList = new XBSkillList();

    //变身技能列表
    private XBSkillList mTransformSkillList = new XBSkillList();
    
    //任务技能列表
    private XBSkillList mTaskSkillList = new XBSkillList();

    //冰结技能
    public XBSkillList mIceceptSkillList = new XBSkillList();

    //装备技能
    public XBSkillList mEquipSkillList = new XBSkillList();

    /// <summary>
    /// Invoked by ClearBagByType only when the role bag alone is cleared (code 1), not in the
    /// clear-all case.
    /// </summary>
    public SteinSimpleDele OnItemClearInvoke;

    /// <summary>
    /// Backing store for EvilValue; the GoodOrBad token lives here instead of in the base token
    /// storage.
    /// </summary>
    private int evilValue;

    //背包类型
    private int bagType;

    /// <summary>
    /// Passes "0" as the base id; the real role id is set later through SetRoleId. Because the
    /// handler is attached to the shared connector here, each instance has to go through Release,
    /// which detaches the same handler.
    /// </summary>
    public GameRolePlayer(RoleCharacter character)
        : base("0")
    {
        mCharacter = character;
        mCharacterType = (int)XBActorType.Role;
        GameServerHelper.GetInstance().Connector.MessageReceived += OnMessageReceived;
        SetupInputHandler();

        // Each manager is created once, with this player as owner; the goods handlers below call
        // them without null checks.
        _itemManager = new ItemManager(this);
        _gemManager = new GemManager(this);
        _equipmentManager = new EquipmentManager(this);
        _goldBodyManager = new GoldBodyManager(this);
        _questManager = new GameQuestManager(this);
        _ChipManager = new ClipManager(this);
        _wareHouseManager = new WareHouseManager(this);
    }

    /// <summary>
    /// Sets the initial cell count of the role bag or warehouse from a container type code; other
    /// container types are ignored.
    /// </summary>
    public void InitPackSize(int type, int size)
    {
        switch ((GoodsContainerType)type)
        {
            case GoodsContainerType.RoleBag:
                _itemManager.Init(size);
                break;
            case GoodsContainerType.WareHouse:
                _wareHouseManager.Init(size);
                break;
        }
    }

    /// <summary>
    /// Unlike InitPackSize, this calls EnsureCellNum for each entry, so one list can size both the
    /// role bag and the warehouse; entries of other types are skipped.
    /// </summary>
    public void InitBagContainer(List<ContainerSizeItem> items)
    {
        foreach (var item in items)
        {
            switch ((GoodsContainerType)item.type)
            {
                case GoodsContainerType.RoleBag:
                    _itemManager.EnsureCellNum(item.size);
                    break;
                case GoodsContainerType.WareHouse:
                    _wareHouseManager.EnsureCellNum(item.size);
                    break;
            }
        }
    }

    /// <summary>
    ///物品管理器
    /// </summary>
    public ItemManager itemManager
    {
        get
        {
            return _itemManager;
        }
    }
    /// <summary>
    /// 宝石管理器
    /// </summary>
    public GemManager gemManager
    {
        get
        {
            return _gemManager;
        }
    }
    /// <summary>
    /// 装备管理器
    /// </summary>
    public EquipmentManager equipmentmanager
    {
        get
        {
            return _equipmentManager;
        }
    }
    /// <summary>
    /// 任务管理器
    /// </summary>
    public GameQuestManager questManager
    {
        get
        {
            return _questManager;
        }
    }

    public ClipManager ChipManager
    {
        get
        {
            return _ChipManager;
        }
    }

    public WareHouseManager wareHouseManager
    {
        get
        {
            return _wareHouseManager;
        }
    }

    public GoldBodyManager goldBodyManager
    {
        get
        {
            return _goldBodyManager;
        }
    }

    /// <summary>
    /// Not stored per player: it always returns the SettingsData singleton.
    /// </summary>
    public SettingsData settingsData
    {
        get
        {
            return SettingsData.GetInstance();
        }
    }

    //设置角色Id
    public void SetRoleId(string id)
    {
        mRoleId = id;
    }

    /// <summary>
    /// Per frame order: axes and movement first, then button callbacks, then cooldown ticks, then
    /// the item manager's own update, which is skipped if that manager is null.
    /// </summary>
    public void FrameUpdate(float deltaTime)
    {
        HandleAxisInput();
        HandleButtonInput();
        UpdateSkillCD(deltaTime);
        if (_itemManager != null)
        {
            _itemManager.FrameUpdate(deltaTime);
        }
    }

    /// <summary>
    /// Detaches the handler the constructor attached, after the base release has run.
    /// </summary>
    public override void Release()
    {
        base.Release();
        GameServerHelper.GetInstance().Connector.MessageReceived -= OnMessageReceived;
    }

    /// <summary>
    /// Only one command is handled here. The command id is negated before matching, so case 505 is
    /// reached for a command id of -505 and parsed as a backpack expansion message.
    /// </summary>
    public void OnMessageReceived(IConnector connector, Notification notification)
    {
        try
        {
            // Starts as handled and only the default branch clears it, so MarkUsed is called just
            // for recognized commands.
            bool hasUsed = true;

            switch (-notification.CommandId)
            {
                //扩大背包格子
                case 505:
                    ProcessAddGridMessage(notification.GetData<C0505_BackpackExpansionNotifyMessage>());
                    break;
                default:
                    hasUsed = false;
                    break;
            }

            if (hasUsed)
            {
                notification.MarkUsed();
            }
        }
        catch (Exception e)
        {
            // Parsing or processing failures are logged here, so no exception escapes back into
            // the connector's event raise.
            Debug.LogErrorFormat("{0}", e);
        }
    }

    /// <summary>
    /// Builds one wrapper per input name and wires its callbacks. HandleButtonInput polls them in
    /// this list order every frame. Fire0 to Fire8 cast skills 0 to 8, Fire20 to Fire23 drive
    /// equipment skills, Fire30 casts skill 30, and Fire40 either runs the fly point jump or casts
    /// skill 40.
    /// </summary>
    private void SetupInputHandler()
    {
        var button = new SteinButtonWrapper("Fire0");

        button.OnClick += HandleButton0Click;

        mButtonWrappers.Add(button);

        button = new SteinButtonWrapper("Fire1");

        button.OnClick += HandleButton1Click;

        mButtonWrappers.Add(button);

        button = new SteinButtonWrapper("Fire2");

        button.OnClick += HandleButton2Click;

        mButtonWrappers.Add(button);

        button = new SteinButtonWrapper("Fire3");

        button.OnClick += HandleButton3Click;

        mButtonWrappers.Add(button);

        button = new SteinButtonWrapper("Fire4");

        button.OnClick += HandleButton4Click;

        mButtonWrappers.Add(button);

        button = new SteinButtonWrapper("Fire5");

        button.OnClick += HandleButton5Click;

        mButtonWrappers.Add(button);

        button = new SteinButtonWrapper("Fire6");

        button.OnClick += HandleButton6Click;

        mButtonWrappers.Add(button);

        button = new SteinButtonWrapper("Fire7");

        button.OnClick += HandleButton7Click;

        mButtonWrappers.Add(button);

        button = new SteinButtonWrapper("Fire8");

        button.OnClick += HandleButton8Click;

        mButtonWrappers.Add(button);

        // Fire20 is the only button that has press and drag handlers as well as a click handler.
        button = new SteinButtonWrapper("Fire20");
        button.OnClick += HandleButton20Click;
        button.OnPress += HandleButton20Press;
        button.OnDrag += HandleButton20Drag;
        mButtonWrappers.Add(button);

        button = new SteinButtonWrapper("Fire21");
        button.OnClick += HandleButton21Click;
        mButtonWrappers.Add(button);

        button = new SteinButtonWrapper("Fire22");
        button.OnClick += HandleButton22Click;
        mButtonWrappers.Add(button);

        button = new SteinButtonWrapper("Fire23");
        button.OnClick += HandleButton23Click;
        mButtonWrappers.Add(button);

        button = new SteinButtonWrapper("Fire30");
        button.OnClick += HandleButton30Click;
        mButtonWrappers.Add(button);

        button = new SteinButtonWrapper("Fire40");
        button.OnClick += HandleButton40Click;
        mButtonWrappers.Add(button);
    }

    /// <summary>
    /// Basic attack button; unlike Fire1 to Fire8 it applies extra targeting rules before casting
    /// skill 0.
    /// </summary>
    public void HandleButton0Click()
    {
        if (mSkipOnce)
        {
            mSkipOnce = false;
            return;
        }
        // No cast while the skill manager reports a jump in progress.
        if (XBRolePlayerSkillManager.GetInstance().IsJump)
        {
            return;
        }
        // Blocked while guide 2005 step 5 is open; HandleAxisInput checks the same guide before
        // moving.
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2005, 5))
        {
            return;
        }
        // With no target or an enemy target, the target is refreshed and skill 0 is cast
        // immediately. If a friendly player is selected and an enemy is near, the else branch
        // re-targets and returns without casting.
        if (RoleCharacter.GetInstance().Target == null || RoleCharacter.GetInstance().Target.Relation == ACTOR_RELATION.ACTOR_RELATION_ENEMY) //尝试重新选择目标			
        {
            UpdateTarget();

            RoleCharacter.GetInstance().CastSkillByIndex(0);
        }
        else
        {
            if (RoleCharacter.GetInstance().Target != null)
            {
                // Only pet and player targets are swapped out this way; any other non-enemy target
                // falls through and skill 0 is cast at it.
                if (RoleCharacter.GetInstance().Target.CharacterType == (int)XBActorType.Pets ||
                    RoleCharacter.GetInstance().Target.CharacterType == (int)XBActorType.Player)
                {
                    if (RoleCharacter.GetInstance().Target.Relation != ACTOR_RELATION.ACTOR_RELATION_ENEMY && RoleCharacter.GetInstance().HaveEnemyNear)
                    {
                        UpdateTarget();
                        RoleCharacter.GetInstance().mNeedAutoFight = false;
                        return;
                    }
                }
            }

            RoleCharacter.GetInstance().CastSkillByIndex(0);
        }

        // Every path that gets past the guards turns auto fight off, whether or not it casts.
        RoleCharacter.GetInstance().mNeedAutoFight = false;
    }

    /// <summary>
    /// Fire1 to Fire8 share one pattern: skip during a jump, refresh the target, cast the skill
    /// with the same index, and turn off auto fight.
    /// </summary>
    public void HandleButton1Click()
    {
        if (XBRolePlayerSkillManager.GetInstance().IsJump)
        {
            return;
        }
        UpdateTarget();

        RoleCharacter.GetInstance().CastSkillByIndex(1);
        RoleCharacter.GetInstance().mNeedAutoFight = false;
    }

    public void HandleButton2Click()
    {
        if (XBRolePlayerSkillManager.GetInstance().IsJump)
        {
            return;
        }
        UpdateTarget();
        RoleCharacter.GetInstance().CastSkillByIndex(2);

        RoleCharacter.GetInstance().mNeedAutoFight = false;
    }

    public void HandleButton3Click()
    {
        if (XBRolePlayerSkillManager.GetInstance().IsJump)
        {
            return;
        }
        UpdateTarget();

        RoleCharacter.GetInstance().CastSkillByIndex(3);
        RoleCharacter.GetInstance().mNeedAutoFight = false;
    }

    public void HandleButton4Click()
    {
        if (XBRolePlayerSkillManager.GetInstance().IsJump)
        {
            return;
        }
        UpdateTarget();
        RoleCharacter.GetInstance().CastSkillByIndex(4);

        RoleCharacter.GetInstance().mNeedAutoFight = false;
    }

    public void HandleButton5Click()
    {
        if (XBRolePlayerSkillManager.GetInstance().IsJump)
        {
            return;
        }
        UpdateTarget();
        RoleCharacter.GetInstance().CastSkillByIndex(5);

        RoleCharacter.GetInstance().mNeedAutoFight = false;
    }

    private void HandleButton6Click()
    {
        if (XBRolePlayerSkillManager.GetInstance().IsJump)
        {
            return;
        }
        UpdateTarget();
        RoleCharacter.GetInstance().CastSkillByIndex(6);

        RoleCharacter.GetInstance().mNeedAutoFight = false;
    }

    private void HandleButton7Click()
    {
        if (XBRolePlayerSkillManager.GetInstance().IsJump)
        {
            return;
        }
        UpdateTarget();
        RoleCharacter.GetInstance().CastSkillByIndex(7);
        RoleCharacter.GetInstance().mNeedAutoFight = false;
    }

    private void HandleButton8Click()
    {
        if (XBRolePlayerSkillManager.GetInstance().IsJump)
        {
            return;
        }
        UpdateTarget();

        RoleCharacter.GetInstance().CastSkillByIndex(8);
        RoleCharacter.GetInstance().mNeedAutoFight = false;
    }

    /// <summary>
    /// Unlike the other skill buttons, Fire30 casts without refreshing the target.
    /// </summary>
    private void HandleButton30Click()
    {
        if (XBRolePlayerSkillManager.GetInstance().IsJump)
        {
            return;
        }
        RoleCharacter.GetInstance().CastSkillByIndex(30);
        RoleCharacter.GetInstance().mNeedAutoFight = false;
    }

    /// <summary>
    /// In the StartGameInst scene, this button turns the fly points held by GameMainManager into a
    /// jump path instead of casting skill 40.
    /// </summary>
    private void HandleButton40Click()
    {
        if (SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst)
        {
            List<Vector3> jumpPoints = new List<Vector3>();
            List<int> actionIds = new List<int>();

            for (int i = 0; i < GameMainManager.GetInstance().mFlyPointNotify.Count; i++)
            {
                actionIds.Add(GameMainManager.GetInstance().mFlyPointNotify[i].actionId);
                // The notify's y becomes the Vector3 z and its z becomes the Vector3 y. Each jump
                // point stays paired with the action id at the same index.
                jumpPoints.Add(new Vector3(GameMainManager.GetInstance().mFlyPointNotify[i].x, GameMainManager.GetInstance().mFlyPointNotify[i].z, GameMainManager.GetInstance().mFlyPointNotify[i].y));
            }

            bool QuestJump = true;

            // The callback runs when the jump finishes, whether it succeeded or failed.
            RoleCharacter.GetInstance().JumpTo(actionIds, jumpPoints).Callbackable().OnCallback((ar) =>
            {
                try
                {
                    QuestJump = false;
                    // The quest module's team button call runs on success and failure alike,
                    // before the exception check.
                    SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.TEAM_BTN, false));
                    if (ar.Exception != null)
                    {
                        // Rethrowing sends a failed jump into the catch below, so every failure
                        // reaches the same position fallback.
                        throw ar.Exception;
                    }
                }
                catch (Exception)
                {
                    // On failure, the role is placed directly at the last jump point, using its x
                    // and its z; that z came from the notify's y.
                    RoleCharacter.GetInstance().SetPos((int)jumpPoints[jumpPoints.Count - 1].x, (int)jumpPoints[jumpPoints.Count - 1].z);
                }
            });
        }
        else
        {
            RoleCharacter.GetInstance().CastSkillByIndex(40);
            RoleCharacter.GetInstance().mNeedAutoFight = false;
        }
    }

    /// <summary>
    /// The press state is recorded and forwarded only while there are several equipment skills;
    /// with a single skill, the button acts through its click.
    /// </summary>
    private void HandleButton20Press(bool bPressed)    
    {
        if (mEquipSkillList.Count > 1)
        {
            bPress = bPressed;
            if (this.OnButton20PressInvoke != null)
            {
                this.OnButton20PressInvoke(bPressed);
            }
        }
    }

    /// <summary>
    /// Drag events are forwarded only between a press and the next click, and only with several
    /// equipment skills.
    /// </summary>
    private void HandleButton20Drag()
    {
        if (mEquipSkillList.Count > 1)
        {
            if (bPress && this.OnButton20DragInvoke != null)
            {
                this.OnButton20DragInvoke();
            }
        }
    }

    /// <summary>
    /// A click always ends a press. With exactly one equipment skill, that skill is cast; with zero
    /// or several skills, this handler casts nothing.
    /// </summary>
    public void HandleButton20Click()
    {
        bPress = false;
        if (mEquipSkillList.Count == 1)
        {
            // Reads the equipment list through the RoleCharacter singleton's RolePlayer rather
            // than through this instance's field.
            XBSkillInfo info = RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.GetIconList()[0] as XBSkillInfo;
            // Only skills that target enemies refresh the target before casting.
            if (info.targetType == TARGET_TYPE.TARGET_TYPE_ENEMY)
            {
                UpdateTarget();
            }
            RoleCharacter.GetInstance().CastMagicSpriteSkill(info, true);
            RoleCharacter.GetInstance().mNeedAutoFight = false;
        }
    }    

    /// <summary>
    /// Fire21 to Fire23 cast the equipment skills at icon positions 0, 1 and 2 without the count
    /// checks Fire20 makes, so the icon list must hold at least that many entries.
    /// </summary>
    public void HandleButton21Click()
    {        
        XBSkillInfo info = RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.GetIconList()[0] as XBSkillInfo;
        if (info.targetType == TARGET_TYPE.TARGET_TYPE_ENEMY)
        {
            UpdateTarget();
        }
        RoleCharacter.GetInstance().CastMagicSpriteSkill(info, true);
        RoleCharacter.GetInstance().mNeedAutoFight = false;
    }

    public void HandleButton22Click()
    {
        XBSkillInfo info = RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.GetIconList()[1] as XBSkillInfo;

        if (info.targetType == TARGET_TYPE.TARGET_TYPE_ENEMY)
        {
            UpdateTarget();
        }
        RoleCharacter.GetInstance().CastMagicSpriteSkill(info, true);
        RoleCharacter.GetInstance().mNeedAutoFight = false;
    }

    public void HandleButton23Click()
    {
        XBSkillInfo info = RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.GetIconList()[2] as XBSkillInfo;

        if (info.targetType == TARGET_TYPE.TARGET_TYPE_ENEMY)
        {
            UpdateTarget();
        }
        RoleCharacter.GetInstance().CastMagicSpriteSkill(info, true);
        RoleCharacter.GetInstance().mNeedAutoFight = false;
    }

    private void HandleButtonTransClick()
    {
    }

    /// <summary>
    /// Unlocks a non-enemy target before asking the role to pick a skill target; an enemy target
    /// stays locked going into UpdateSkillTarget.
    /// </summary>
    private void UpdateTarget()
    {
        if (RoleCharacter.GetInstance().Target != null && RoleCharacter.GetInstance().Target.Relation != ACTOR_RELATION.ACTOR_RELATION_ENEMY)
            RoleCharacter.GetInstance().UnLockTarget();

        RoleCharacter.GetInstance().UpdateSkillTarget(false);
    }

    /// <summary>
    /// Axis values are read every frame, even while the guide step is open, but movement is applied
    /// only when it is closed.
    /// </summary>
    private void HandleAxisInput()
    {
        mAxisH = SteinInputManager.GetInstance().GetAxis("Horizontal");
        mAxisV = SteinInputManager.GetInstance().GetAxis("Vertical");

        if (!PlayerGuideManager.GetInstance().GuideIsOpen(2005, 5))
        {
            ManualMove();
        }
    }

    /// <summary>
    /// Rotates stick input by the camera yaw so that stick up moves away from the camera. With a
    /// yaw of 90 degrees, cos is 0 and sin is 1, so full vertical input (H 0, V 1) gives dirx 1 and
    /// dirz 0, a move along world x.
    /// </summary>
    private void ManualMove()
    {
        if (Character != null)
        {
            float angle = (SteinSceneCamManager.GetInstance().MainCamera.CamTransform.eulerAngles.y) * Mathf.Deg2Rad;
            float cos = Mathf.Cos(angle);
            float sin = Mathf.Sin(angle);
            float dirx = mAxisH * cos + mAxisV * sin;
            float dirz = -mAxisH * sin + mAxisV * cos;

            // MoveToDir is called even when both axes are zero.
            Character.MoveToDir(dirx, dirz);
            // Any nonzero axis counts as manual control: auto fight is only paused, while both
            // follow modes are stopped.
            if (AutoFightManager.GetInst().IsAutoFight)
            {
                if ((mAxisH != 0) || (mAxisV != 0))
                {
                    AutoFightManager.GetInst().SetPause();
                }
            }

            if (AutoFollowManager.GetInst().IsAutoFollow)
            {
                if ((mAxisH != 0) || (mAxisV != 0))
                {
                    // Stopping player follow also stops NPC follow, so a follow started from
                    // either manager ends on manual input.
                    AutoFollowManager.GetInst().StopAutoFollowState();
                    AutoFollowNpcManager.GetInst().StopFollow();
                }
            }

            if (AutoFollowNpcManager.GetInst().IsAutoFollow)
            {
                if ((mAxisH != 0) || (mAxisV != 0))
                {
                    AutoFollowNpcManager.GetInst().StopFollow();
                }
            }
        }
    }
    /// <summary>
    /// Each wrapper checks its own input and invokes the click, press or drag handlers wired in
    /// SetupInputHandler.
    /// </summary>
    private void HandleButtonInput()
    {

        foreach (var button in mButtonWrappers)
        {
            button.HandleButtonInput();
        }
    }

    /// <summary>
    /// GoodOrBad and the four currency tokens get extra handling; all other tokens go straight to
    /// the base storage.
    /// </summary>
    public override void SetTokenAtt(int tokenAtt, int value)
    {
        switch (tokenAtt)
        {
            case TokenTypeEnum.GoodOrBad:
                // Only increases are announced. A stored value of 3 and a new value of 5 give
                // delta 2 and an alert with 2; a new value of 1 gives -2, no alert, and 1 is still
                // stored.
                int delta = value - EvilValue;
                if (delta > 0)
                {
                    AlertHelper.Text(string.Format(ManualLangCommon.GetString((int)LangIndexCommon.MANUAL_EVIL_VALUE_CHANGE), delta), 3);
                }
                // The setter raises EvilValueChangeEvt; this token is never forwarded to
                // base.SetTokenAtt.
                EvilValue = value;
                break;
			case TokenTypeEnum.Gold:
			case TokenTypeEnum.Silver:
			case TokenTypeEnum.Coin:
			case TokenTypeEnum.RealBindGold:
				// The currency sound plays only in the IN_COMBAT core state and only for a real
				// change. GetTokenAtt is read before base.SetTokenAtt runs, so it still returns
				// the old value.
				if (SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.IN_COMBAT) && GetTokenAtt(tokenAtt) != value)
				{
					UIFuncAudioManager.GetInstance().Play(AudioData.SOUND_GOLD_CHANGE);
				}
				base.SetTokenAtt(tokenAtt, value);
			break;
            default:
                base.SetTokenAtt(tokenAtt, value);
                break;
        }
    }

    /// <summary>
    /// Mirrors SetTokenAtt: GoodOrBad is read from the local EvilValue, and every other token from
    /// the base storage.
    /// </summary>
    public override int GetTokenAtt(int tokenAtt)
    {
        if (tokenAtt == TokenTypeEnum.GoodOrBad)
        {
            return EvilValue;
        }
        return base.GetTokenAtt(tokenAtt);
    }

    /// <summary>
    /// Switching lists repoints the combat controller and sends the list's icon config to the
    /// virtual joystick, so its buttons match. An unknown type leaves the current list unchanged.
    /// </summary>
    public void ChangeActiveSkillList(SkillListType type)
    {
        XBSkillList curSkillList = GetSkillList(type);
        if (curSkillList != null)
        {
            mCurSkillList = curSkillList;
            RoleCharacter.GetInstance().RoleCombatController.combatSkillList = mCurSkillList;

            List<IIconContent> curIconConfig = mCurSkillList.GetIconConfig();
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.OP_UPDATE_BUTTONS, curIconConfig));
        }
    }

    /// <summary>
    /// Only these three lists resolve here; the freeze and equipment lists are public fields
    /// outside this switch.
    /// </summary>
    public XBSkillList GetSkillList(SkillListType type)
    {
        switch (type)
        {
            case SkillListType.NormalSkill:
                return mNormalSkillList;
            case SkillListType.TransformSkill:
                return mTransformSkillList;
            case SkillListType.TaskSkill:
                return mTaskSkillList;
            default:
                Debug.LogError("Unhandled Skill list type[" + type + "]");
                return null;
        }
    }

    public XBSkillInfo GetNormalSkillInfoByIndexId(int id)
    {
        return mNormalSkillList.GetSkillByIndex(id);
    }

    public void SetSkilLearned(string type, int skillId)
    {
        mNormalSkillList.SetSkillLearned(skillId);
    }

    /// <summary>
    /// The normal list applies its own start handling for the unlearned flag, then becomes the
    /// active list, so the joystick is refreshed.
    /// </summary>
    public void StartGameInstSkillSpeDo(bool unlearned)
    {
        if (mNormalSkillList != null)
        {
            mNormalSkillList.StartGameInstSkillSpeDo(unlearned);
            this.ChangeActiveSkillList(SkillListType.NormalSkill);
        }
    }

    /// <summary>
    /// An unhandled type makes GetSkillList return null. That exception, like any thrown by
    /// AddSkill, is logged as a warning instead of propagating.
    /// </summary>
    public void AddSkill(SkillListType type, XBSkillInfo newSkill)
    {
        try
        {
            GetSkillList(type).AddSkill(newSkill);
        }
        catch (Exception e)
        {
            Debug.LogWarning(e);
        }
    }

    /// <summary>
    /// Nothing ticks until a list has been made active. After that, all five lists tick every
    /// frame, so inactive lists keep counting down their cooldowns.
    /// </summary>
    private void UpdateSkillCD(float delta)
    {
        if (mCurSkillList == null)
        {
            return;
        }
        foreach (var item in mNormalSkillList)
        {
            XBSkillInfo curSkill = item.Value;
            curSkill.FrameUpdate(delta);
        }

        foreach (var item in mTransformSkillList)
        {
            XBSkillInfo curSkill = item.Value;
            curSkill.FrameUpdate(delta);

        }

        foreach (var item in mIceceptSkillList)
        {
            XBSkillInfo curSkill = item.Value;
            curSkill.FrameUpdate(delta);
        }

        foreach (var item in mEquipSkillList)
        {
            XBSkillInfo curSkill = item.Value;
            curSkill.FrameUpdate(delta);
        }

        foreach (var item in mTaskSkillList)
        {
            XBSkillInfo curSkill = item.Value;
            curSkill.FrameUpdate(delta);
        }
    }

    /// <summary>
    /// Only the active list's cooldowns are cleared; the other lists keep their remaining time.
    /// </summary>
    public void ResestSkillCD()
    {
        if (mCurSkillList != null)
        {
            foreach (var item in mCurSkillList)
            {
                XBSkillInfo curSkill = item.Value;
                curSkill.remainCdTime = 0;
            }
        }
    }

    /// <summary>
    /// Stores the group policy on the list of that type. For lists other than the normal one, each
    /// group whose skill sits at index 0 passes its member skill ids, in group item order, to
    /// SetupDefaultSkill.
    /// </summary>
    internal void SetSkillGroupPolicy(SkillListType pType, List<SkillGroupPolicyItem> pListGroup)
    {
        XBSkillList curSkillList = GetSkillList(pType);
        if (curSkillList != null)
        {
            curSkillList.SkillGroupPolicy = pListGroup;
        }
        if (pType != SkillListType.NormalSkill)
        {
            foreach (var item in pListGroup)
            {
                if (curSkillList.GetSkill(item.skillId).index == 0)
                {
                    List<int> list = new List<int>();
                    foreach (var o in item.skillGroupItems)
                    {
                        list.Add(o.skillId);
                    }
                    curSkillList.SetupDefaultSkill(list);
                }
            }
        }
    }

    /// <summary>
    /// Maps the clear code of a goods notification to the managers to empty. Code -1 clears
    /// nothing; 0 clears bag, equipment, warehouse and gold body but not gems or chips; 1 clears
    /// the bag and invokes OnItemClearInvoke; 2 clears the warehouse; 3 equipment; 4 gems; 5 the
    /// gold body. Any other code clears nothing.
    /// </summary>
    private void ClearBagByType(int type)
    {
        switch (type)
        {
            case -1:
                break;
            case 0:
                {
                    //清空所有背包
                    _itemManager.Clear();
                    _equipmentManager.Clear();
                    _wareHouseManager.Clear();
                    _goldBodyManager.Clear();
                    break;
                }
            case 1:
                {
                    _itemManager.Clear();
                    if (OnItemClearInvoke != null)
                        OnItemClearInvoke();
                    break;
                }
            case 4:
                {
                    _gemManager.Clear();
                    break;
                }
            case 2:
                {
                    _wareHouseManager.Clear();
                    break;
                }
            case 3:
                {
                    _equipmentManager.Clear();
                    break;
                }
            case 5:
                {
                    _goldBodyManager.Clear();
                    break;
                }
        }
    }

    /// <summary>
    /// 查找物品数量
    /// </summary>
    /// <param name="goodsId">物品id</param>
    /// <param name="isFindClip">是否查找碎片</param>
    /// <param name="isFindEquip">是否查找装备</param>
    /// <returns></returns>
    public int GetItemNumByGoodsIdAndType(int goodsId, bool isFindClip = false, bool isFindEquip = false)
    {
        // With isFindClip, the chip count is returned alone, ignoring the bag and equipped items.
        int num = 0;

        if (isFindClip)
        {
            num = ChipManager.GetItemNumByGoodsId(goodsId);
            return num;
        }

        //物品背包
        num = _itemManager.GetItemNumByGoodsId(goodsId);

        //装备包裹
        if (isFindEquip)
        {
            if (equipmentmanager.GetCellByTemplateId(goodsId) != null)
            {
                num++;
            }
            else if (goldBodyManager.GetCellByTemplateId(goodsId) != null)
            {
                num++;
            }
        }

        return num;
    }

    /// <summary>
    /// Applies one goods notification in a fixed order: clear containers, apply each item
    /// operation, raise the update signals once, notify the role character, then decide what to do
    /// with the gained goods list.
    /// </summary>
    public void ProcessGoodsListMessage(ProtoGoods.C0503_GoodsOperateNotifyMessage notify)
    {
        GetGoods getGoods = GetGoods.GetInstance();
        // Clearing comes first, so a full refresh arrives as a clear code followed by Add
        // operations into empty managers.
        ClearBagByType(notify.cleanContainerType);

        bool hasItemUpdate = false;
        bool hasEquipmentUpdate = false;

        foreach (var item in notify.items)
        {
            switch ((GoodsContainerType)item.containerType)
            {
                case GoodsContainerType.RoleBag:
                    // The notification's clear code is handed to the item manager before every bag
                    // or gem update, so it is set even for gem items.
                    itemManager.SetCurrentClearType(notify.cleanContainerType);
                    UpdateBackpack(item);
                    hasItemUpdate = true;
                    break;
                case GoodsContainerType.Gem:
                    itemManager.SetCurrentClearType(notify.cleanContainerType);
                    UpdateGem(item);
                    hasItemUpdate = true;
                    break;
                case GoodsContainerType.Outfit:
                    UpdateEquipment(item);
                    hasEquipmentUpdate = true;
                    break;
                case GoodsContainerType.Chip:
                    // Chip and gold body changes set neither flag, so on their own they raise no
                    // item update event and no light up refresh.
                    UpdateBrushDebris(item);
                    break;
                case GoodsContainerType.WareHouse:
                    UpdateWareHouse(item);
                    hasItemUpdate = true;
                    break;
                case GoodsContainerType.GoldBody:
                    UpdateGoldBody(item);
                    break;
            }
        }

        // Raised once per notification, not once per item.
        if (hasItemUpdate)
            itemManager.InvokeItemsUpdate();

        if (hasEquipmentUpdate)
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.Opt_LightUpInfo2, null);

        // A failure in the character's token and goods notification is only logged, so the gained
        // goods handling below still runs.
        try
        {
            (mCharacter as RoleCharacter).NotifyTockenAndGoodsChange();
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }

        // The GetGoods list is discarded after any container clear and in the StartGameInst scene.
        // Otherwise, if it has entries, the AddExp UI is opened unless it is already open.
        if (notify.cleanContainerType != -1)
        {
            getGoods.mList.Clear();
        }
        else if (SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst)
        {
            getGoods.mList.Clear();
        }
        else
        {
            if (getGoods.mList.Count <= 0)
                return;
            if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAddExp.MODULE_ID))
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAddExp.MODULE_ID, 0, null);
        }
    }

    /// <summary>
    /// Chip container operations: Add, Delete and Modify go to the chip manager, and a Move matches
    /// no case here.
    /// </summary>
    private void UpdateBrushDebris(ProtoGoods.GoodsOperateItem item)
    {
        switch ((GoodsOperateType)item.type)
        {
            case GoodsOperateType.Add: //增加
                // The goods data subclass is chosen from the item's common type, initialized from
                // the whole item, then tagged with the container it arrived in.
                var goodDataType = (GoodsDataType)item.item.commonItem.type;
                ItemDataBase itemData = ItemDataBase.CreateGoodsDataByType(goodDataType);
                itemData.Init(item.item);
                itemData.containerType = item.containerType;
                _ChipManager.AddItem(itemData, item.instanceGoodsId, item.index, item.count);
                break;
            case GoodsOperateType.Delete: //删除
                _ChipManager.RemoveItem(item.instanceGoodsId);
                break;
            case GoodsOperateType.Modify: //修改物品数量
                _ChipManager.SetItemNum(item.instanceGoodsId, item.count);
                break;
        }
    }

    /// <summary>
    /// Role bag operations. Add passes 1 as the last AddItem argument, while the swap branches
    /// below pass the operation type.
    /// </summary>
    private void UpdateBackpack(ProtoGoods.GoodsOperateItem item)
    {
        switch ((GoodsOperateType)item.type)
        {
            case GoodsOperateType.Add: //增加
                var goodDataType = (GoodsDataType)item.item.commonItem.type;
                ItemDataBase itemData = ItemDataBase.CreateGoodsDataByType(goodDataType);
                itemData.Init(item.item);
                itemData.containerType = item.containerType;
                _itemManager.AddItem(itemData, item.instanceGoodsId, item.index, item.count, 1);
                break;
            case GoodsOperateType.Delete: //删除
                _itemManager.RemoveItem(item.instanceGoodsId);
                break;
            case GoodsOperateType.Modify: //修改物品数量
                _itemManager.SetItemNum(item.instanceGoodsId, item.count);
                break;
            case GoodsOperateType.Move: //移动
                // For a move, the cell must already exist in the bag; its data is retagged with
                // the destination container before any manager receives it.
                var itemCell = _itemManager.GetItemCellById(item.instanceGoodsId);
                itemCell.data.containerType = item.toContainerType;
                switch ((GoodsContainerType)item.toContainerType)
                {
                    case GoodsContainerType.Outfit:
                        // An empty target id means the slot was free, so the piece is equipped and
                        // the bag cell removed. Otherwise it is a swap with the piece currently in
                        // that slot.
                        if (string.IsNullOrEmpty(item.toInstanceGoodsId))
                        {
                            _equipmentManager.TakeOn(itemCell.data.secondType, itemCell.instanceId, itemCell.data as EquipmentData);
                            _itemManager.RemoveItem(item.instanceGoodsId);
                        }
                        else
                        {
                            // The copy of the equipped piece and the bag index are taken before
                            // TakeOn and RemoveItem run; the swapped-out piece then lands in the
                            // bag cell the new piece left. Its data is rebuilt from its own type
                            // and base data.
                            var equipmentCell = _equipmentManager.GetCellByInstanceId(item.toInstanceGoodsId);

                            var copyItemCell = new ItemCell();

                            var goods = ItemDataBase.CreateGoodsDataByType(equipmentCell.data.type);
                            goods.Init(equipmentCell.data.BaseData);
                            copyItemCell.SetData(goods);
                            copyItemCell.count = 1; //一个装备只能在背包的一个格子里
                            copyItemCell.instanceId = equipmentCell.instanceId; //装备的背包物品ID就是自己的装备ID
                            _equipmentManager.TakeOn(itemCell.data.secondType, itemCell.instanceId, itemCell.data as EquipmentData);
                            var index = itemCell.index;
                            _itemManager.RemoveItem(item.instanceGoodsId);
                            _itemManager.AddItem(copyItemCell.data, copyItemCell.instanceId, index, copyItemCell.count, item.type);
                        }
                        break;
                    case GoodsContainerType.WareHouse:
                        // Moves to the warehouse use the destination index from the message, and
                        // the bag count travels with the cell.
                        _wareHouseManager.AddItem(itemCell.data, itemCell.instanceId, item.index, itemCell.count);
                        _itemManager.RemoveItem(item.instanceGoodsId);
                        break;
                    case GoodsContainerType.GoldBody:
                        // Same free slot or swap handling as Outfit, done against the gold body
                        // manager.
                        if (string.IsNullOrEmpty(item.toInstanceGoodsId))
                        {
                            _goldBodyManager.TakeOn(itemCell.data.secondType, itemCell.instanceId, itemCell.data as EquipmentData);
                            _itemManager.RemoveItem(item.instanceGoodsId);
                        }
                        else
                        {
                            var equipmentCell = _goldBodyManager.GetCellByInstanceId(item.toInstanceGoodsId);

                            var copyItemCell = new ItemCell();

                            var goods = ItemDataBase.CreateGoodsDataByType(equipmentCell.data.type);
                            goods.Init(equipmentCell.data.BaseData);
                            copyItemCell.SetData(goods);
                            copyItemCell.count = 1; //一个装备只能在背包的一个格子里
                            copyItemCell.instanceId = equipmentCell.instanceId; //装备的背包物品ID就是自己的装备ID
                            _goldBodyManager.TakeOn(itemCell.data.secondType, itemCell.instanceId, itemCell.data as EquipmentData);
                            var index = itemCell.index;
                            _itemManager.RemoveItem(item.instanceGoodsId);
                            _itemManager.AddItem(copyItemCell.data, copyItemCell.instanceId, index, copyItemCell.count, item.type);
                        }
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Gem operations repeat the bag's Add, Delete and Modify handling on the gem manager.
    /// </summary>
    private void UpdateGem(ProtoGoods.GoodsOperateItem item)
    {
        switch ((GoodsOperateType)item.type)
        {
            case GoodsOperateType.Add: //增加
                var goodDataType = (GoodsDataType)item.item.commonItem.type;
                ItemDataBase itemData = ItemDataBase.CreateGoodsDataByType(goodDataType);
                itemData.Init(item.item);
                itemData.containerType = item.containerType;
                _gemManager.AddItem(itemData, item.instanceGoodsId, item.index, item.count, 1);
                break;
            case GoodsOperateType.Delete: //删除
                _gemManager.RemoveItem(item.instanceGoodsId);
                break;
            case GoodsOperateType.Modify: //修改物品数量
                _gemManager.SetItemNum(item.instanceGoodsId, item.count);
                break;
            case GoodsOperateType.Move: //移动
                var itemCell = _gemManager.GetItemCellById(item.instanceGoodsId);
                break;
        }
    }

    /// <summary>
    /// Warehouse operations. Move here goes from the warehouse to the role bag at the message's
    /// index, the reverse of the bag's warehouse move.
    /// </summary>
    private void UpdateWareHouse(ProtoGoods.GoodsOperateItem item)
    {
        switch ((GoodsOperateType)item.type)
        {
            case GoodsOperateType.Add: //增加 
                var goodDataType = (GoodsDataType)item.item.commonItem.type;
                ItemDataBase itemData = ItemDataBase.CreateGoodsDataByType(goodDataType);
                itemData.Init(item.item);
                itemData.containerType = item.containerType;
                _wareHouseManager.AddItem(itemData, item.instanceGoodsId, item.index, item.count);
                break;
            case GoodsOperateType.Delete: //删除
                _wareHouseManager.RemoveItem(item.instanceGoodsId);
                break;
            case GoodsOperateType.Modify: //修改物品数量
                _wareHouseManager.SetItemNum(item.instanceGoodsId, item.count);
                break;
            case GoodsOperateType.Move: //移动
                var itemCell = _wareHouseManager.GetItemCellById(item.instanceGoodsId);
                // The warehouse count moves with the cell, and the cell is added to the bag before
                // the warehouse entry is removed.
                _itemManager.AddItem(itemCell.data, itemCell.instanceId, item.index, itemCell.count, item.type);
                _wareHouseManager.RemoveItem(item.instanceGoodsId);
                break;
        }
    }

    /// <summary>
    /// Gold body slots. On Add, the message index is the slot. Delete and Modify both take the
    /// piece off. Move puts the piece into the role bag at the message's index before taking it
    /// off.
    /// </summary>
    private void UpdateGoldBody(ProtoGoods.GoodsOperateItem item)
    {
        switch ((GoodsOperateType)item.type)
        {
            case GoodsOperateType.Add:
                var goodDataType = (GoodsDataType)item.item.commonItem.type;
                ItemDataBase itemData = ItemDataBase.CreateGoodsDataByType(goodDataType);
                itemData.Init(item.item);
                itemData.containerType = item.containerType;
                _goldBodyManager.TakeOn(item.index, item.instanceGoodsId, itemData as EquipmentData);
                break;
            case GoodsOperateType.Delete:
                _goldBodyManager.TakeOff(item.instanceGoodsId);
                break;
            case GoodsOperateType.Modify:
                _goldBodyManager.TakeOff(item.instanceGoodsId);
                break;
            case GoodsOperateType.Move:
                var equipmentCell = _goldBodyManager.GetCellByInstanceId(item.instanceGoodsId);
                _itemManager.AddItem(equipmentCell.data, equipmentCell.instanceId, item.index, equipmentCell.count, item.type);
                _goldBodyManager.TakeOff(equipmentCell.instanceId);
                break;
        }
    }

    /// <summary>
    /// Worn equipment follows the same rules as the gold body: the message index is the slot on Add
    /// and the bag cell on Move, where the bag add comes before TakeOff.
    /// </summary>
    private void UpdateEquipment(ProtoGoods.GoodsOperateItem item)
    {
        switch ((GoodsOperateType)item.type)
        {
            case GoodsOperateType.Add: //增加
                var goodDataType = (GoodsDataType)item.item.commonItem.type;
                ItemDataBase itemData = ItemDataBase.CreateGoodsDataByType(goodDataType);
                itemData.Init(item.item);
                itemData.containerType = item.containerType;
                _equipmentManager.TakeOn(item.index, item.instanceGoodsId, itemData as EquipmentData);
                break;
            case GoodsOperateType.Delete: //删除
                _equipmentManager.TakeOff(item.instanceGoodsId);
                break;
            case GoodsOperateType.Modify: //修改物品数量
                _equipmentManager.TakeOff(item.instanceGoodsId);
                break;
            case GoodsOperateType.Move: //移动
                var equipmentCell = _equipmentManager.GetCellByInstanceId(item.instanceGoodsId);
                _itemManager.AddItem(equipmentCell.data, equipmentCell.instanceId, item.index, equipmentCell.count, item.type);
                _equipmentManager.TakeOff(equipmentCell.instanceId);
                break;
        }
    }

    /// <summary>
    /// Grows the role bag or warehouse by addSize cells when the expansion message arrives; other
    /// container types are ignored.
    /// </summary>
    private void ProcessAddGridMessage(ProtoGoods.C0505_BackpackExpansionNotifyMessage notify)
    {
        switch ((GoodsContainerType)notify.containerType)
        {
            case GoodsContainerType.RoleBag:
                _itemManager.AddCell(notify.addSize);
                break;
            case GoodsContainerType.WareHouse:
                _wareHouseManager.AddCell(notify.addSize);
                break;
        }
    }

    /// <summary>
    /// Raised on every EvilValue set, including sets to the value it already holds.
    /// </summary>
    public event SteinSimpleDele EvilValueChangeEvt;

    public int EvilValue
    {
        get
        {
            return evilValue;
        }
        set
        {
            evilValue = value;
            if (EvilValueChangeEvt != null)
            {
                EvilValueChangeEvt();
            }
        }
    }

    public int BagType
    {
        get { return bagType; }
        set { bagType = value; }
    }

    /// <summary>
    /// The three list kinds that GetSkillList and ChangeActiveSkillList can resolve.
    /// </summary>
    public enum SkillListType
    {
        NormalSkill,
        TransformSkill,
        TaskSkill,
    }

    /// <summary>
    /// Recomputed on each HP change: true when current HP is below 10 percent of max HP.
    /// </summary>
    private bool lowHpFlag = false;
    /// <summary>
    /// After the base change, the blood warning shows only when HP is under 10 percent of max,
    /// above zero and in combat; otherwise it is hidden. For MaxHp 100, CurHp 9 gives 0.09 and
    /// shows it; CurHp 10 gives exactly 0.1 and hides it; CurHp 0 hides it.
    /// </summary>
    public override void ChangeHP(int delta)
    {
        base.ChangeHP(delta);

        if ((float)CurHp / (float)MaxHp < 0.1f)
        {
            lowHpFlag = true;
        }
        else
        {
            lowHpFlag = false;
        }

        if (lowHpFlag && CurHp != 0 && RoleCharacter.GetInstance().InCombat)
        {
            SteinSceneCamManager.GetInstance().ShowBloodWarning(true);
        }
        else
        {
            SteinSceneCamManager.GetInstance().ShowBloodWarning(false);
        }
    }

    /// <summary>
    /// Applies the same low HP rule as ChangeHP, after an absolute HP set instead of a delta.
    /// </summary>
    public override void SetHp(int value)
    {
        base.SetHp(value);

        if ((float)CurHp / (float)MaxHp < 0.1f)
        {
            lowHpFlag = true;
        }
        else
        {
            lowHpFlag = false;
        }

        if (lowHpFlag && CurHp != 0 && RoleCharacter.GetInstance().InCombat)
        {
            SteinSceneCamManager.GetInstance().ShowBloodWarning(true);
        }
        else
        {
            SteinSceneCamManager.GetInstance().ShowBloodWarning(false);
        }
    }
}
