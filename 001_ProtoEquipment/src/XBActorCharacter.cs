/*
 * Base class for scene actors. It wraps an XBActor model and routes targeting, combat and forced
 * movement through helper objects. CustomSetup builds the target selecter and combat controller,
 * and CreateSpriteView attaches the ExternalMoveManager. Each Update first checks for a death that
 * is still pending, then ticks both helpers. BeHit is the main entry for a skill result: it shows
 * effects and text, syncs HP or MP from the result, interrupts casting, then reacts according to
 * the result state. Flags and states live on ActorModel, so most members need the model to exist.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// Signature of OnActorPlaySkillNoticeEvt; PlaySkillNotice passes its own arguments through
/// unchanged.
/// </summary>
public delegate void ActorPlaySkillNoticeDelegate(string skillName, float time);

public abstract class XBActorCharacter : ASteinCharacterBase
{
    public float mDistToRole;
    public int deadthActionFlag = 1;//1 先播动作在处理尸体逻辑，0先处理尸体再播动画
    protected XBCombatController mCombatController;
    protected ExternalMoveManager mExternalMoveManager;
    protected ITargetSelecter mTargetSelecter;
    /// <summary>
    /// Set by OnBeHit and cleared by StopBeHit; while it is set, OnAnimatorEvent watches for the
    /// hit-end event.
    /// </summary>
    private bool mBeHit;
    /// <summary>
    /// Null until InitTrails runs and null again after ReleaseTrails; every trail method checks for
    /// null, so calls outside that window do nothing.
    /// </summary>
    protected List<TrailWraper> mWeaponTrails;

    protected XBActorCharacter()
    {
    }

    #region Event

    public event ActorTargetChangeDelegate actorTargetChangeEvt;
    public event SteinSimpleDele OnSetPosSync;
    /// <summary>
    /// Passes the selecter's raw CurTarget, without the model check that the Target property
    /// applies.
    /// </summary>
    public void InvokeActorTargetChange()
    {
        if (actorTargetChangeEvt != null)
        {
            actorTargetChangeEvt(mTargetSelecter.CurTarget);
        }
    }
    #endregion

    #region move
    public ExternalMoveManager ExternalMoveManager
    {
        get { return mExternalMoveManager; }
    }

    /// <summary>
    /// Returns null for a current target whose model is gone, so callers only get targets that
    /// still have model data.
    /// </summary>
    public XBActorCharacter Target
    {
        get
        {
            if (mTargetSelecter.CurTarget != null
                && mTargetSelecter.CurTarget.ActorModel != null)
            {
                return mTargetSelecter.CurTarget;
            }
            return null;
        }
    }

    public bool IsTargetLock
    {
        get
        {
            return mTargetSelecter.IsLock;
        }
    }

    /// <summary>
    /// Reports false before CreateSpriteView has attached the external move manager.
    /// </summary>
    public override bool IsGlide
    {
        get
        {
            if (mExternalMoveManager == null)
            {
                return false;
            }
            return mExternalMoveManager.IsInGlide;
        }
    }

    public bool HaveEnemyNear
    {
        get
        {
            return mTargetSelecter.HaveEnemyNear();
        }
    }

    /// <summary>
    /// Subscribers to OnSetPosSync run after the base update, so they read the new position.
    /// </summary>
    public override void SetPos(float x, float z)
    {
        base.SetPos(x, z);
        if (OnSetPosSync != null)
        {
            OnSetPosSync();
        }
    }

    public XBActor ActorModel
    {
        get { return mCharacterModel as XBActor; }
    }

    public XBActorType XBCharacterType
    {
        get { return (XBActorType)CharacterType; }
    }

    /// <summary>
    /// Falls back to ACTOR_RELATION_EMPTY when the model or its character data is missing, instead
    /// of throwing.
    /// </summary>
    public ACTOR_RELATION Relation
    {
        get
        {
            if (ActorModel == null || ActorModel.characterData == null)
            {
                return ACTOR_RELATION.ACTOR_RELATION_EMPTY;
            }
            return ActorModel.characterData.relation;
        }
    }
    #endregion

    public bool IsHit
    {
        get { return mBeHit; }
    }

    public bool IsDead
    {
        get { return HaveFlag(XBActorCommon.FLAG_ACTOR_DEAD); }
    }

    public virtual bool CanBePunched
    {
        get { return true; }
    }

    #region attribute
    /// <summary>
    /// The old state is read before the write, so the state branch can tell a bit being set from a
    /// bit being cleared. For example, if stun was set before and the new value drops it, HaveState
    /// is false but oldState &amp; stun is above 0, so the actor goes back to idle. Speed changes
    /// go to the move controller and rim-style changes go to the view. Any other type only updates
    /// the model.
    /// </summary>
    public void SetAtt(int type, int value)
    {
        int oldState = ActorModel.ActorState;
        ActorModel.SetAtt(type, value);
        if (type == XBActorCommon.PropertyDefine.PROPERTY_SPEED)
        {
            if (MoveController != null)
            {
                this.MoveController.SetSpeed(ActorModel.MoveSpeed);
            }
        }
        else if (type == XBActorCommon.PropertyDefine.PROPERTY_STATE)
        {
            // A state that forbids moving halts movement, for every actor type.
            if (HaveState(XBActorCommon.XB_ACTOR_STATE_CANNOT_MOVE))
            {
                StopMove();
            }

            // Give-exp, stun and hide handling applies only to Role and Npc actors.
            if (XBCharacterType == XBActorType.Role
                || XBCharacterType == XBActorType.Npc)
            {
                // Entering give-exp stops movement. The animation plays only in the main city
                // scene. For the Role type, auto-fight, auto-follow and NPC following are all
                // switched off.
                if (HaveState(XBActorCommon.XB_ACTOR_STATE_GIVE_EXP))
                {
                    StopMove();
                    if (SteinSceneManager.GetInstance().sceneType == SceneType.MainCity)
                    {
                        AnimGiveExp(true, HaveState(XBActorCommon.XB_ACTOR_STATE_GIVE_EXP_2));
                    }
                    if (XBCharacterType == XBActorType.Role)
                    {
                        AutoFightManager.GetInst().SetAutoFightState(false);
                        AutoFollowManager.GetInst().StopAutoFollowState();
                        RoleCharacter.GetInstance().OnGiveExp(true);
                        AutoFollowNpcManager.GetInst().StopFollow();
                    }
                }
                else if ((oldState & XBActorCommon.XB_ACTOR_STATE_GIVE_EXP) > 0)
                {
                    AnimGiveExp(false, true);
                    AnimIdle();
                    if (XBCharacterType == XBActorType.Role)
                    {
                        RoleCharacter.GetInstance().OnGiveExp(false);
                    }
                }

                // Stun gets the same stop and, for the Role type, the same shutdown of automatic
                // behaviour as give-exp, but with the BaiTang animation.
                if (HaveState(XBActorCommon.XB_ACTOR_STATE_STUN))
                {
                    StopMove();
                    AnimBaiTang();

                    if (XBCharacterType == XBActorType.Role)
                    {
                        AutoFightManager.GetInst().SetAutoFightState(false);
                        AutoFollowManager.GetInst().StopAutoFollowState();
                        RoleCharacter.GetInstance().OnGiveExp(true);
                        AutoFollowNpcManager.GetInst().StopFollow();
                    }

                }
                else if ((oldState & XBActorCommon.XB_ACTOR_STATE_STUN) > 0)
                {
                    AnimIdle();
                    if (XBCharacterType == XBActorType.Role)
                    {
                        RoleCharacter.GetInstance().OnGiveExp(false);
                    }
                }

                if (HaveState(XBActorCommon.XB_ACTOR_STATE_HIDE))
                {
                    // Alpha is applied again on every state update while the bit stays set. The
                    // alert below fires only on the transition into hiding, because it also needs
                    // the bit to be clear in oldState.
                    SetHideAlpha(true);

                    //隐身的时候才提示
                    if ((this is RoleCharacter) && (oldState & XBActorCommon.XB_ACTOR_STATE_HIDE) <= 0)
                    {
                        AlertHelper.Text(ManualLangCommon.GetString(1000581), 3);
                    }
                }
                else if ((oldState & XBActorCommon.XB_ACTOR_STATE_HIDE) > 0)
                {
                    SetHideAlpha(false);
                }
            }
        }
        else if (type == XBActorCommon.PropertyDefine.RIM_STYLE)
        {
            CharacterView.SyncFlash(ActorModel.RimStyleList);
        }
    }

    public void SetTokenAtt(int type, int value)
    {
        ActorModel.SetTokenAtt(type, value);
    }
    #endregion


    #region amount of tokens & resource


    public event SteinSimpleDele tokenAndGoodsChangeSimpleEvt;
    /// <summary>
    /// Each subscriber is invoked on its own, so an exception in one handler is logged and the rest
    /// still run. A plain multicast call would stop at the first throw.
    /// </summary>
    public void NotifyTockenAndGoodsChange()
    {
        if (tokenAndGoodsChangeSimpleEvt == null)
        {
            return;
        }
        System.Delegate[] arr = tokenAndGoodsChangeSimpleEvt.GetInvocationList();
        foreach (SteinSimpleDele entry in arr)
        {
            try
            {
                entry();
            }
            catch (System.Exception e)
            {
                Debug.LogErrorFormat("{0}", e);
            }
        }
    }
    #endregion

    public XBCombatController combatController
    {
        get { return mCombatController; }
    }

    #region attribute
    public void ChangeAtt(int type, int value)
    {
        ActorModel.ChangeAtt(type, value);
    }

    public int GetAtt(int type)
    {
        return ActorModel.GetAtt(type);
    }
    #endregion

    /// <summary>
    /// The external move manager goes on the view object after the base view exists. Its
    /// position-sync request is hooked up before Init, so syncs raised during Init still reach
    /// HandleOnNeedPosSync.
    /// </summary>
    protected override void CreateSpriteView()
    {
        base.CreateSpriteView();
        mExternalMoveManager = SteinGeneralUtils.EnsureComponent<ExternalMoveManager>(mCharacterView.gameObject);
        mExternalMoveManager.OnNeedPosSync += HandleOnNeedPosSync;
        mExternalMoveManager.Init(this);
    }

    /// <summary>
    /// PathType 1 selects direct movement; any other value selects NPC path movement. A model speed
    /// of 0 is replaced by 6, so SetSpeed(0) is followed by SetSpeed(6f) and the controller can
    /// still move.
    /// </summary>
    protected override LormeZa.Move.AMoveController CreateMoveController(GameObject spriteViewRootGO)
    {
        LormeZa.Move.AMoveController moveController = null;
        if (PathType == 1)
        {
            moveController = SteinGeneralUtils.EnsureComponent<LormeZa.Move.DirectMoveController>(spriteViewRootGO);
        }
        else
        {
            moveController = SteinGeneralUtils.EnsureComponent<LormeZa.Move.NpcMoveController>(spriteViewRootGO);
        }

        moveController.SetSpeed(ActorModel.MoveSpeed);
        if (ActorModel.MoveSpeed == 0)
        {
            moveController.SetSpeed(6f);
        }

        return moveController;
    }

    /// <summary>
    /// Only the Role type sends anything. The message carries the current view position as the new
    /// point and the model's RealPos as the old one, with y fixed at 0, and goes out as message
    /// 223. CharacterId must parse as an int, or int.Parse throws.
    /// </summary>
    public virtual void HandleOnNeedPosSync()
    {
        if (XBCharacterType == XBActorType.Role)
        {
            ProtoMap.C0223_ExternalMoveSyncReqMessage message = new ProtoMap.C0223_ExternalMoveSyncReqMessage();
            message.roleId = int.Parse(CharacterId);
            message.roleType = XBCharacterType == XBActorType.Role ? 0 : (int)XBCharacterType;
            message.x = mCharacterView.transform.position.x;
            message.z = mCharacterView.transform.position.z;
            message.y = 0;
            message.oldX = mCharacterModel.transform.RealPos.x;
            message.oldZ = mCharacterModel.transform.RealPos.z;
            message.actionType = 0;

            Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(223);
            notification.SetData(message);
            GameServerHelper.GetInstance().SendMessage(notification);
        }
    }
    #region bip
    /// <summary>
    /// An actor that is already flagged dead when its main bip loads goes straight into Die.
    /// </summary>
    protected override void HandleMainBipReady()
    {
        base.HandleMainBipReady();
        CharacterView.Scale = ActorModel.Scale;
        if (HaveFlag(XBActorCommon.FLAG_ACTOR_DEAD))
        {
            this.Die();
        }
    }
    #endregion

    #region combat

    /// <summary>
    /// The selecter is set up before the combat controller receives it, and Startup runs last, once
    /// owner and selecter are assigned.
    /// </summary>
    protected override void CustomSetup()
    {
        mTargetSelecter = new OtherActorTargetSelecter();
        mTargetSelecter.Setup(this);
        mCombatController = new XBOtherActorCombatController();
        mCombatController.mTargetSelecter = mTargetSelecter;
        mCombatController.ownerCharacter = this;
        mCombatController.Startup();
    }

    /// <summary>
    /// Both helpers are torn down and nulled before base.Release, and indicator cleanup is keyed by
    /// CharacterId. Update dereferences both helpers, so it must not run after Release.
    /// </summary>
    public override void Release()
    {
        if (mTargetSelecter != null)
        {
            mTargetSelecter.Release();
            mTargetSelecter = null;
        }

        if (mCombatController != null)
        {
            mCombatController.Terminate();
            mCombatController = null;
        }

        SkillIndicatorManager.GetInstance().DestroyIndicator(this.CharacterId);
        SkillIndicatorManager.GetInstance().DestroyIncatorFx(this.CharacterId);
        base.Release();
    }

    /// <summary>
    /// Takes a pooled fake target and parents it under the character node. It is placed 20 units
    /// ahead of the actor, or 5 when bNear, and raised 1.5 along the actor's up when bUp. For
    /// example, an actor at the origin facing +z with bNear and bUp puts it at (0, 1.5, 5).
    /// </summary>
    public XBFakeTarget GetActorFakeTarget(bool bUp = false, bool bNear = false)
    {
        XBFakeTarget fakeTarget = SteinGeneralUtils.EnsureComponent<XBFakeTarget>(ObjectPoolManager.CreatePooled(SceneViewObject.GetInstance().FakeTarget));
        fakeTarget.transform.parent = SceneViewObject.GetInstance().CharacterNode;
        fakeTarget.transform.localPosition = Vector3.zero;
        fakeTarget.transform.localRotation = Quaternion.identity;
        fakeTarget.transform.localScale = Vector4.zero;
        fakeTarget.transform.position = this.GetTransform.position + this.GetTransform.forward * (bNear ? 5 : 20);
        if (bUp)
        {
            fakeTarget.transform.position += this.GetTransform.up * 1.5f;
        }
        return fakeTarget;
    }

    /// <summary>
    /// Mounts, blood pools and red packages are redirected to the Player actor whose id is their
    /// ParentId. A null target passes straight through to ManualSelect.
    /// </summary>
    public void SetTarget(XBActorCharacter target)
    {
        if (target != null)
        {
            if (target.ActorModel.CharacterType == (int)XBActorType.Mount
                || target.ActorModel.CharacterType == (int)XBActorType.BloodPool
                || target.ActorModel.CharacterType == (int)XBActorType.RedPackage)
            {
                target = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, target.ActorModel.ParentId);
            }
        }

        mTargetSelecter.ManualSelect(target);
    }

    /// <summary>
    /// 设置被攻击的目标
    /// </summary>
    public void SetTargetBeHit(XBActorCharacter target)
    {
        // Same redirection as SetTarget, but a null target is ignored rather than passed on, and
        // selection goes through the hit-driven path.
        if (target != null)
        {
            if (target.ActorModel.CharacterType == (int)XBActorType.Mount
                || target.ActorModel.CharacterType == (int)XBActorType.BloodPool
                || target.ActorModel.CharacterType == (int)XBActorType.RedPackage)
            {
                target = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, target.ActorModel.ParentId);
            }

            mTargetSelecter.AutoSelectByHit(target);
        }
    }

    /// <summary>
    /// Selection runs before the lock, so the newly chosen target is the one that gets locked;
    /// UnLockTarget releases it.
    /// </summary>
    public void UpdateSkillTarget(bool npcOnly)
    {
        if (npcOnly)
        {
            mTargetSelecter.SelectSkillTargetNpcOnly();
        }
        else
        {
            mTargetSelecter.SelectSkillTarget();
        }
        mTargetSelecter.Lock();
    }

    public void UnLockTarget()
    {
        mTargetSelecter.Unlock();
    }

    /// <summary>
    /// 使用技能
    /// </summary>
    public void UseSkill(XBSkillUseData skillUse)
    {
        mCombatController.UseSkill(skillUse);
    }


    /// <summary>
    /// Returns false when ActorModel is missing. Otherwise movement needs the external move manager
    /// to allow it, the base check to pass, no dead flag and no cannot-move state.
    /// </summary>
    public override bool CanMove()
    {
        bool bCan = false;
        if (ActorModel != null)
        {
            bCan = !mExternalMoveManager.CanNotMove
                   && base.CanMove()
                   && !HaveFlag(XBActorCommon.FLAG_ACTOR_DEAD)
                   && !HaveState(XBActorCommon.XB_ACTOR_STATE_CANNOT_MOVE);
        }
        return bCan;
    }

    /// <summary>
    /// Facing is allowed with no controller, no casting skill, a finished skill, or a skill whose
    /// state value is 3 or more.
    /// </summary>
    public override bool CanFactToTarget()
    {
        return combatController == null || combatController.CastingSkill == null || combatController.CastingSkill.IsDone
               || (int)combatController.CastingSkill.SkillState >= 3;
    }

    #endregion

    #region External Move
    /// <summary>
    /// paramHash and onlyView go to the external move manager unchanged.
    /// </summary>
    public void StartExternMove(ExternalMoveType type, Hashtable paramHash = null, bool onlyView = false)
    {
        mExternalMoveManager.StartMove(type, paramHash, onlyView);
    }

    public void StopExternMove()
    {
        mExternalMoveManager.StopMove();
    }

    public void StopExternMove(ExternalMoveType type)
    {
        mExternalMoveManager.StopMoveByType(type);
    }
    #endregion

    /// <summary>
    /// Catches actors whose HP is 0 and that carry the dead flag but are not in PreDeath, and runs
    /// Die for them. With deadthActionFlag 1, Die moves the state to PreDeath, which ends the
    /// check. Targeting and combat tick after this check.
    /// </summary>
    public override void Update(float delta)
    {
        base.Update(delta);

        if (ActorModel.CurHp == 0
          && HaveFlag(XBActorCommon.FLAG_ACTOR_DEAD)
          && _curState != ACTOR_STATE.PreDeath)
        {
          Die();
        }

        mTargetSelecter.Update();
        mCombatController.Update(delta);
    }

    #region attribute changed
    public delegate void AttChangeTextDele(int type, int size, int value, XBActorCharacter mCaster);
    public event AttChangeTextDele OnAttChangeText;
    /// <summary>
    /// Text appears only when the local role is involved: as this target, as the caster, or as
    /// parent of the fellow or pet that cast. In the PartnerLongRaid scene it always appears. Zero
    /// values are dropped. BeHit calls this before applying a heal, so the full-HP check looks at
    /// HP before the heal.
    /// </summary>
    public void DisplayAttChangeText(int textType, int size, int value, XBActorCharacter mCaster)
    {
        bool only_show_owner = false;
        if (CharacterId == RoleCharacter.GetInstance().CharacterId)
        {
            only_show_owner = true;
        }

        if (mCaster != null)
        {
            if (mCaster.CharacterId == RoleCharacter.GetInstance().CharacterId
                || (mCaster.XBCharacterType == XBActorType.Fellow && (mCaster as XBFellowCharacter).FellowModel.ParentId.Equals(RoleCharacter.GetInstance().CharacterId))
                || (mCaster.XBCharacterType == XBActorType.Pets && (mCaster as XBPetsCharacter).PetsModel.ParentId.Equals(RoleCharacter.GetInstance().CharacterId)))
            {
                only_show_owner = true;
            }
        }

        if (SteinSceneManager.GetInstance().sceneType == SceneType.PartnerLongRaid)
        {
            only_show_owner = true;
        }

        if (!only_show_owner)
        {
            return;
        }

        if (OnAttChangeText != null && value != 0)
        {
            if (textType == XBSkillResultItem.COLOR_TYPE_HEAL && ActorModel.CurHp == ActorModel.MaxHp)
            {
                return;
            }
            OnAttChangeText(textType, size, value, mCaster);
        }
    }
    #endregion

    /// <summary>
    /// Handles one skill result against this actor, in this order: hit effect and sound,
    /// retargeting for Host actors, text plus HP or MP sync per font entry, flash when the role is
    /// the caster, interrupt and hit reaction, and finally the reaction chosen by resultState.
    /// caster may be null, and skillData is only read on death.
    /// </summary>
    public virtual void BeHit(XBActorCharacter caster, XBSkillResultItem hit, XBSkillInfo skillData)
    {
        //是否播放受击特效，受击特效需要从属性中取
        if (string.IsNullOrEmpty(hit.hitFxResId) == false
            && this.ActorModel.ShowCharacterFlag
            && RoleCharacter.GetInstance().RolePlayer.settingsData.ShowEffect) {
            // The small-effect budget is bypassed when the role is the caster.
            if(FXManager.GetInstance().CanAddSmallEffect() || (caster != null && caster is RoleCharacter)) {
                FXManager.GetInstance().StartFX(FXType.Common, hit.hitFxResId, this,  null,9, new Vector3());
            }
        }

        //受击音效
        if (hit.behitSoundId > 0)
        {
            //角色攻击音效
            if (caster != null && caster is RoleCharacter)
            {
                AudioManager.GetInstance().PlayCombatSound(hit.behitSoundId);
            }
            //角色接收音效
            if (this is RoleCharacter)
            {
                AudioManager.GetInstance().PlayCombatSound(hit.behitSoundId);
            }
        }

        //无目标本体被攻击后，设为攻击者目标
        if (caster != null && caster.ActorModel != null && !caster.ActorModel.notSelect
            && ActorModel.CharacterType == (int)XBActorType.Host)
        {
            SetTargetBeHit(caster);
        }

        //处理伤害等属性结算
        foreach (XBSkillResultItem.DisplayFont font in hit.fontList)
        {
            DisplayAttChangeText(font.type, font.sizeType, font.value, caster);
            switch (font.type)
            {
                case XBSkillResultItem.COLOR_TYPE_NORMAL:
                case XBSkillResultItem.COLOR_TYPE_SKILL:
                case XBSkillResultItem.COLOR_TYPE_BEHIT:
                    if (ActorModel.CurHp > font.curValue && (font.curValue - ActorModel.CurHp) > font.value * 5 )
                    {
                        ActorModel.SetHp(font.curValue);
                    }
                    break;
                case XBSkillResultItem.COLOR_TYPE_HEAL:
                    // Heal and MP results take the sent curValue as the new absolute value.
                    ActorModel.SetHp(font.curValue);
                    break;
                case XBSkillResultItem.COLOR_TYPE_RESTORE_MP:
                    ActorModel.SetMp(font.curValue);
                    break;
                default:
                    Debug.LogWarning("Unhandled skill result type[" + font.type + "]");
                    break;
            }
        }

        if (XBCharacterType != XBActorType.Role
            && caster != null
            && caster is RoleCharacter)
        {
            BehitFlashLight();
        }

        //不是本体，不是自己(否则会把自己打死)
        if (ActorModel.CharacterType != (int)XBActorType.Host
            && ActorModel.CharacterType != (int)XBActorType.Npc
            && !ActorModel.HaveState(142))
        {
            // Hits from an actor that shares this actor's RoleId get no hit reaction here.
            if (caster == null || caster.ActorModel.RoleId != ActorModel.RoleId)
            {
                //主角没有在放技能，受击到
                //非boss或者boss没有在放技能
                if (ActorModel.CharacterType == (int)XBActorType.Hero && mCombatController != null && !mCombatController.IsCasting)
                {
                    // A Hero that is not casting takes the hit reaction without an explicit
                    // interrupt.
                    OnBeHit(caster, hit);
                }
                else
                {
                    // For everyone else, casting is interrupted unless a boss is casting a skill
                    // marked as not interruptible. OnBeHit also returns early in that boss case.
                    if (!ActorModel.IsBoss
                        || mCombatController == null
                        || !mCombatController.IsCasting
                        || mCombatController.CastingSkill == null
                        || mCombatController.CastingSkill.skillInfo.canInterrupt)
                    {
                        mCombatController.Interupt();
                    }

                    OnBeHit(caster, hit);
                }
            }
        }

        //自己受击且处于释放技能状态则打断
        if (ActorModel.CharacterType == (int)XBActorType.Host
            && hit.resultState != SkillResultItemState.None
            && hit.resultState != SkillResultItemState.Dead
            && mCombatController != null
            && mCombatController.IsCasting
            && mCombatController.CastingSkill != null
            && mCombatController.CastingSkill.skillInfo.canInterrupt)
        {
            // Host actors are left out of the OnBeHit path above, so this hit-type-0 animation is
            // their only hit reaction. It is limited to interruptible casts whose result is
            // neither None nor Dead.
            AnimBeHit(0);
        }

        switch (hit.resultState)
        {
            case SkillResultItemState.Normal:
                //不播放死亡特效，执行后续处理
                InvokeOnCharacterHit();
                break;
            case SkillResultItemState.Dead:
                // skillData is dereferenced here, so death results need it to be non-null.
                this.PlayDeathEffect(hit.haveDeathEffect, skillData.deathEffectRes);
                // Bosses outside UnionCityMap trigger bullet time. A monster's death movie plays
                // only when that case does not apply and its movie id is above 0.
                if (ActorModel.IsBoss && SteinSceneManager.GetInstance().sceneType != SceneType.UnionCityMap)
                {
                    PlayerBulletTime();
                }
                else if (this is XBMonsterCharacter)
                {
                    var monster = this as XBMonsterCharacter;
                    int deadMovieId = monster.ActorModel.DeadMovieID;

                    if (deadMovieId > 0)
                    {
                        CinemaManager.instance.Execute(deadMovieId, 0);
                    }
                }

                // Host actors are not killed from here.
                if (this.CharacterType != (int)XBActorType.Host)
                {
                    this.Die();
                }

                // The death slide is skipped in UnionCityMap and for actors whose notShowHp is 1.
                if (this.CharacterType != (int)XBActorType.Host && SteinSceneManager.GetInstance().sceneType != SceneType.UnionCityMap && ActorModel.notShowHp != 1)
                {
                    DieShift(caster);
                }

                break;
            case SkillResultItemState.HitToFly:
                if (mCombatController != null)
                {
                    mCombatController.Interupt();
                }
                StopMove();

                // Knock-up values (speed 20, time 500) are handed to the external move manager as
                // they are.
                Hashtable paramFlyHash = new Hashtable();
                paramFlyHash.Add("speed", 20f);
                paramFlyHash.Add("time", 500);
                mExternalMoveManager.StartMove(ExternalMoveType.HitToFly, paramFlyHash);
                break;
            case SkillResultItemState.HitToDown:
                StopMove();
                if (mCombatController != null)
                {
                    mCombatController.Interupt();
                }
                AnimKnockDown();
                break;
            case SkillResultItemState.HitToBack:
                StopMove();
                if (mCombatController != null)
                {
                    mCombatController.Interupt();
                }

                Hashtable paramHash = new Hashtable();
                // The target keeps the actor's current height. If the ground point below it is
                // within 5 units, the ground point is used instead; a drop of, say, 8 units leaves
                // the height unchanged.
                Vector3 targetPos = new Vector3(hit.targetPosX, GetTransform.position.y, hit.targetPosZ);
                Vector3 groundMovePos = LormeZa.Move.MoveUtils.GetGroundPosition(targetPos.x, targetPos.z, targetPos.y);

                if (Vector3.Distance(targetPos, groundMovePos) < 5)
                {
                    targetPos = groundMovePos;
                }

                paramHash.Add("targetPos", targetPos);
                paramHash.Add("totalTime", 150);
                paramHash.Add("speed", 8);
                mExternalMoveManager.StartMove(ExternalMoveType.HitToBack, paramHash);
                break;
        }
    }

    /// <summary>
    /// Slides the dying actor 2.5 units straight away from the caster, or from the role when there
    /// is no caster transform, in the horizontal plane. For example, an actor at (3,0,4) and a
    /// caster at the origin give dir (0.6,0,0.8) after normalizing, so the target is (4.5,0,6). If
    /// the two positions coincide, the direction is zero and the target is the current spot.
    /// </summary>
    private void DieShift(XBActorCharacter caster)
    {
        mCombatController.Interupt();

        Hashtable paramHash = new Hashtable();

        Vector3 dir;
        if (caster != null && caster.GetTransform != null)
        {
            dir = GetTransform.position - caster.GetTransform.position;
        }
        else
        {
            dir = GetTransform.position - RoleCharacter.GetInstance().GetTransform.position;
        }
        dir.y = 0;

        Vector3 targetPos = GetTransform.position + dir.normalized *2.5f;
        paramHash.Add("targetPos", targetPos);
        paramHash.Add("totalTime", 75);
        paramHash.Add("speed", 8);
        mExternalMoveManager.StartMove(ExternalMoveType.HitToBack, paramHash);
    }

    public void OnBeSelected()
    {
        InvokeOnCharacterSelected();
    }

    public virtual void PlayDeathEffect(bool haveDeathEffect, int deathEffectId)
    {
    }

    /// <summary>
    /// Hit type 1 causes no reaction at all. Otherwise a non-dead result plays the hit animation,
    /// mining and collecting animations stop and casting is interrupted. mBeHit then stays set
    /// until the hit-end animator event or StopBeHit.
    /// </summary>
    protected void OnBeHit(XBActorCharacter caster, XBSkillResultItem hit)
    {
        if (hit.hitType == 1)
        {
            return;
        }

        //几种特殊状态不被打断
        if (ActorModel != null && ActorModel.IsBoss
           && mCombatController.IsCasting
           && mCombatController.CastingSkill != null
           && !mCombatController.CastingSkill.skillInfo.canInterrupt)
        {
            return;
        }

        if (hit.resultState != SkillResultItemState.Dead)
        {
            AnimBeHit(hit.hitType);
        }
        AnimWaKuang(false);
        AnimCollect(false);
        mCombatController.Interupt();

        mBeHit = true;
    }

    /// <summary>
    /// The death state is chosen by deadthActionFlag. After that, HP is zeroed and the dead flag is
    /// added, which keeps Update's death check true. Movement then stops on the spot, the current
    /// skill is cleared, loot is notified and the skill indicator is removed.
    /// </summary>
    public override void Die()
    {
        if (deadthActionFlag == 1)
        {
            //播动作后再13移除actor模型数据
            base.Die();
            SetState(ACTOR_STATE.PreDeath);
        }
        else
        {
            //先13移除actor模型数据再播动作
            SetState(ACTOR_STATE.Death);
        }

        ActorModel.SetHp(0);
        ActorModel.AddFlag(XBActorCommon.FLAG_ACTOR_DEAD);
        this.MoveController.StopImmediately(GetTransform.position);
        mCombatController.Interupt();
        mCombatController.ClearCurSkill();
        XBSceneLootManager.GetInstance().OnCharacterDie(XBCharacterType, CharacterId);
        SkillIndicatorManager.GetInstance().DestroyIndicator(CharacterId);
    }

    /// <summary>
    /// Acts only when the dead flag is set, so calling it on a living actor does nothing. HP is not
    /// changed here.
    /// </summary>
    public virtual void Revive()
    {
        if (ActorModel.HaveFlag(XBActorCommon.FLAG_ACTOR_DEAD))
        {
            RemoveFlag(XBActorCommon.FLAG_ACTOR_DEAD);
            SetState(ACTOR_STATE.Idle);
            AnimIdle();
        }
    }

    /// <summary>
    /// The hit-end event counts only while mBeHit is set, and it is matched against the enum
    /// value's name string.
    /// </summary>
    protected override void OnAnimatorEvent(AnimatorEventMessage eventArgs)
    {
        base.OnAnimatorEvent(eventArgs);
        if (mBeHit)
        {
            if (eventArgs.EventID.Equals(XBAnimatorEvent.EVENT_BEHIT_END.ToString()))
            {
                StopBeHit();
            }
        }
    }

    /// <summary>
    /// Also stops every external move, including any knock-back still running.
    /// </summary>
    public void StopBeHit()
    {
        mBeHit = false;
        StopExternMove();
    }

    #region flags
    /// <summary>
    /// Flag and state queries all go to ActorModel, so they throw a null reference error once the
    /// model is gone.
    /// </summary>
    public bool HaveFlag(int flag)
    {
        return ActorModel.HaveFlag(flag);
    }

    public void AddFlag(int flag)
    {
        ActorModel.AddFlag(flag);
    }

    public void RemoveFlag(int flag)
    {
        ActorModel.RemoveFlag(flag);
    }


    public bool HaveState(int state)
    {
        return ActorModel.HaveState(state);
    }


    #endregion

    #region trail

    protected void InitTrails()
    {
        mWeaponTrails = new List<TrailWraper>();
    }

    /// <summary>
    /// Each trail is cleared, then the list is dropped; trail calls do nothing again until
    /// InitTrails runs.
    /// </summary>
    protected void ReleaseTrails()
    {
        if (mWeaponTrails != null)
        {
            foreach (TrailWraper entry in mWeaponTrails)
            {
                entry.Clear();
            }
            mWeaponTrails.Clear();
            mWeaponTrails = null;
        }
    }

    /// <summary>
    /// Starts every trail with the given resource; the overload below calls StartTrail with no
    /// argument.
    /// </summary>
    public void StartWeaponTrail(string trailRes)
    {
        if (mWeaponTrails != null)
        {
            foreach (TrailWraper entry in mWeaponTrails)
            {
                entry.StartTrail(trailRes);
            }
        }
    }

    public void StartWeaponTrail()
    {
        if (mWeaponTrails != null)
        {
            foreach (TrailWraper entry in mWeaponTrails)
            {
                entry.StartTrail();
            }
        }
    }

    public void FadeOutWeaponTrails(float fadeoutTime)
    {
        if (mWeaponTrails != null)
        {
            foreach (TrailWraper entry in mWeaponTrails)
            {
                entry.FadeOutTrail(fadeoutTime);
            }
        }
    }

    /// <summary>
    /// Unlike ReleaseTrails, this keeps the list, so the trails can be started again.
    /// </summary>
    public void ClearTrails()
    {
        if (mWeaponTrails != null)
        {
            foreach (TrailWraper entry in mWeaponTrails)
            {
                entry.Clear();
            }
        }
    }

    #endregion
    /// <summary>
    /// Weapons that load during give-exp are packed away. Shadows are cast only for the Role type
    /// with realtime shadows on, and reflection probes blend at ScreenQuality 2 or above.
    /// </summary>
    protected override void HandleMainBodypartReady(CreatureBodypart bodypart)
    {
        if (bodypart.name == "R_Weapon"
            || bodypart.name == "L_Weapon")
        {
            if (HaveState(XBActorCommon.XB_ACTOR_STATE_GIVE_EXP))
            {
               PackUpWeapon();
            }
        }

        SettingsData settingsData = RoleCharacter.GetInstance().RolePlayer.settingsData;
        UnityEngine.Rendering.ShadowCastingMode ShadowMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        UnityEngine.Rendering.ReflectionProbeUsage reflection_usage = UnityEngine.Rendering.ReflectionProbeUsage.Off;
        if(settingsData.RealtimeShadow && XBCharacterType == XBActorType.Role)
        {
            ShadowMode = UnityEngine.Rendering.ShadowCastingMode.On;
        }
        if(settingsData.ScreenQuality >= 2)
        {
            reflection_usage = UnityEngine.Rendering.ReflectionProbeUsage.BlendProbes;
        }
     
        bodypart.UseShadow = (ShadowMode == UnityEngine.Rendering.ShadowCastingMode.On) ? true : false;

        SkinnedMeshRenderer[] smrs = bodypart.BodypartTransform.GetComponentsInChildren<SkinnedMeshRenderer>();
        List<Material> materialList = new List<Material>();
        for (int i = 0; i < smrs.Length; i++)
        {
            //如果不是自己就用公用的材质
            if (XBCharacterType != XBActorType.Role && (ActorModel.RoleId != RoleCharacter.GetInstance().ActorModel.RoleId))
            {
                Material[] sharedMaterials = smrs[i].sharedMaterials;
                materialList.AddRange(sharedMaterials);
            }
            else
            {
                Material[] shaderMaterials = smrs[i].materials;
                materialList.AddRange(shaderMaterials);
            }

            smrs[i].reflectionProbeUsage = reflection_usage;
            smrs[i].shadowCastingMode = ShadowMode;
        }

        if (SteinSceneManager.GetInstance().sceneType != SceneType.FlyScene)
        {
            // Outside FlyScene, the shadow projector is shown only when realtime shadows are off
            // and CharacterType is neither 3 nor 5.
            Transform shadowProjector = CharacterView.transform.Find("shadow_projector");
            if (shadowProjector != null)
            {
                if (ShadowMode == UnityEngine.Rendering.ShadowCastingMode.Off && CharacterType != 3 && CharacterType != 5)
                {
                    shadowProjector.gameObject.SetActive(true);
                }
                else
                {
                    shadowProjector.gameObject.SetActive(false);
                }
            }
        }

        //new shader cannot combine using SharedMaterial, so we search one by one new shader is weird also
        for (int i = 0; i < materialList.Count; i++)
        {
            if (materialList[i] != null)
            {
                try
                {
                    // Each shader is looked up again by name. A failure is logged with the shader
                    // name and the loop goes on to the next material.
                    materialList[i].shader = Shader.Find(materialList[i].shader.name);
                }
                catch (System.Exception)
                {
                    Debug.LogError(materialList[i].shader.name + " shader not same in bundle");
                }
            }
        }
    }

    /// <summary>
    /// Does nothing while the soul state is set. The in-transformation flag is added only when a
    /// bip name is given, but the transform flag is always added. The view change runs as a
    /// coroutine on the view, so it finishes after this method returns.
    /// </summary>
    public virtual void TransformView(string bipName, List<CreatureCorporalityElementData> bodyparts, string fx)
    {
        if (HaveState(XBActorCommon.XB_ACTOR_STATE_SOUL))
        {
            return;
        }

        if (string.IsNullOrEmpty(bipName) == false)
        {
            AddFlag(XBActorCommon.FLAG_ACTOR_IN_TRANSFORMATION);
        }
        AddFlag(XBActorCommon.FLAG_ACTOR_TRANSFORM);
        if (!string.IsNullOrEmpty(fx))
        {
            FXManager.GetInstance().StartFX(FXType.Common, fx, this, null, 9, new Vector3());
        }

        CharacterView.StartCoroutine(CharacterView.TransformByProto(bipName, bodyparts));
    }

    /// <summary>
    /// Applies the bip and bodyparts at once rather than through a coroutine, and removes only the
    /// transform flag.
    /// </summary>
    public virtual void ResetTransformView(string bipName, List<CreatureCorporalityElementData> bodyparts, string fx)
    {
        CharacterView._mainCreatureView.ChangeBip(bipName);
        foreach (CreatureCorporalityElementData entry in bodyparts)
        {
            CharacterView._mainCreatureView.ChangeBodypart(entry, true);
        }
        if (!string.IsNullOrEmpty(fx))
        {
            FXManager.GetInstance().StartFX(FXType.Common, fx, this, null, 9, new Vector3());
        }
        if (HaveFlag(XBActorCommon.FLAG_ACTOR_TRANSFORM))
        {
            RemoveFlag(XBActorCommon.FLAG_ACTOR_TRANSFORM);
        }
    }

    /// <summary>
    /// The bodypart map is cleared and rebuilt from protoData. A value with an underscore is split,
    /// so "hair_3" becomes "hair" with 3, while a value without one gets 0. The text after the
    /// first underscore, up to any next one, must parse as an int.
    /// </summary>
    public void ChangeView(SpriteProtoData protoData, bool bInvokeChange = true)
    {
        if (protoData.bipResName != ActorModel.ViewData.MainBipId)
        {
            ActorModel.ChangeMainBip(protoData.bipResName, bInvokeChange);
        }

        ActorModel.ViewData.MainBodypartMap.Clear();
        foreach (KeyValuePair<string, string> entry in protoData.bodypartDic)
        {
            if (entry.Value.IndexOf('_') < 0)
            {
                ActorModel.ChangeMainBodyPart(entry.Key, entry.Value, 0, bInvokeChange);
            }
            else
            {
                string[] parts = entry.Value.Split(new char[] { '_' });

                ActorModel.ChangeMainBodyPart(entry.Key, parts[0], int.Parse(parts[1]), bInvokeChange);
            }
        }
    }

    public virtual void RideOn(ProtoCommon.ShapeItem shapeItem)
    {
    }

    public virtual void RideOff()
    {
    }

    public event ActorPlaySkillNoticeDelegate OnActorPlaySkillNoticeEvt;

    /// <summary>
    /// The view animation always plays; the event fires only when it has subscribers.
    /// </summary>
    public void PlaySkillNotice(string skillName, float time)
    {
        CharacterView.AnimPlaySkillNotice();

        //以备扩展
        if (OnActorPlaySkillNoticeEvt != null)
        {
            OnActorPlaySkillNoticeEvt(skillName, time);
        }
    }
}
