/*
 * Takes skill requests from input, auto-fight and the approacher and checks them against the
 * role's state. It then either runs the skill or moves the role toward its target. Each Use*
 * method only stores one pending XBSkillUseData in mCurSkill, after testing it against the skill
 * now casting. TryExecuteSkill later consumes that request through CheckSkillUse and then runs it,
 * hands it to SkillTargetApproacher, or drops it. Update ticks the global cooldown and the
 * approacher and re-queues the stored skill once the destination is reached. Server skill-apply
 * responses and cooldown resets arrive through OnMessageReceived, which Startup subscribes and
 * Terminate removes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Albenor.Commons;
using ProtoSkill;
using Albenor.Commons.Network;
using LormeZa;
using System;
using LormeZa.Move;
using Albenor.Commons.Bundles;

public class XBRoleCombatController : XBCombatController
{
    /// <summary>
    /// Client-side verdict produced by CheckSkillUse and switched on in TryExecuteSkill. TOO_FAR
    /// sends the role to approach the target. TOO_FAR_TO_PLAY is handled exactly like OK. Values
    /// not listed in that switch are only logged.
    /// </summary>
    public enum SKILL_CHECK_RESULT
    {
        OK,

        TOO_FAR,

        TOO_CLOST,

        WAIT_CD,

        MP_LOW,

        STUN,

        SILENTED,

        INVALID_SKILL,

        INVALID_TARGET,

        HAVE_COLLIDER,

        TOO_FAR_TO_PLAY,
    }

    /// <summary>
    /// Result code of a server skill-apply response, built by casting the integer resp.type. The
    /// declaration order therefore fixes each value: FAIL is 0 and OK is 1. Reordering the members
    /// would change how responses are read.
    /// </summary>
    public enum SKILL_RESULT
    {
        FAIL,

        OK,

        NOCD,

        WRONGTARGET,

        NOMP,

        DISTANCE_TOO_LONG,

        MISS,

        DISTANCE_TOO_SHORT,

        HP_NOT_ENOUGH,

        ERROR,

        ANGER_NOT_ENOUGH,

        CURRENT_MAP_CANOT_USE,

        ENERGY_NOT_ENOUGH,

        ROLE_DEAD,
    }

    /// <summary>
    /// Id of the skill most recently passed to ExecuteSkill. AutoUseSkill reads it so the same
    /// small skill is not queued twice in a row.
    /// </summary>
    protected int curSkillid;
    public XBSkillList combatSkillList;
    /// <summary>
    /// Global cooldown in seconds. Update counts it down to zero, ExecuteSkill resets it to zero,
    /// and while it is above zero CheckSkillUse reports WAIT_CD for every skill.
    /// </summary>
    protected float mGlobleCD = 0f;

    public XBCastingSkillBase CastingSkill
    {
        get
        {
            return mCastingSkill;
        }

    }

    /// <summary>
    /// Moves the role toward an out-of-range target. It is created in Startup, and Update
    /// dereferences it without a null check, so Startup must run before the first Update.
    /// </summary>
    public SkillTargetApproacher approacher = null;
    /// <summary>
    /// Pooled range-indicator effect parented to the role's view. A new one replaces the old, and
    /// Terminate returns it to the pool.
    /// </summary>
    private GameObject mDistanceEffect = null;
    /// <summary>
    /// Skill id and real-time stamp of the last range indicator shown. PlayerDistanceEffect uses
    /// them to suppress repeats.
    /// </summary>
    private int mPreSkillID = 0;
    private float mPreSkillTimeTick = 0;

    public List<int> defaultSkillList
    {
        get
        {
            return combatSkillList.defaultSkillList;
        }
    }

    public List<int> jumpSkillList
    {
        get
        {
            return combatSkillList.jumpSkillList;
        }
    }

    /// <summary>
    /// Only group skills get an icon refresh. The joystick module receives whatever skill now sits
    /// at that index in combatSkillList, which may differ from the skill passed in.
    /// </summary>
    public void NotifyUIUpdate(XBSkillInfo skill)
    {
        if (combatSkillList.IsGroupSkill(skill.index))
        {
            IconUpdateItem data = new IconUpdateItem();
            data.index = skill.index;
            data.content = combatSkillList.GetSkillByIndex(skill.index);
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.OP_UPDATE_ONE_BUTTON_ICON, data));
        }
    }

    /// <summary>
    /// Index 0 of combatSkillList is treated as the default attack. If that slot is empty, nothing
    /// is queued.
    /// </summary>
    public void UseDefaultSkill()
    {
        XBSkillInfo def = combatSkillList.GetSkillByIndex(0);
        if (def != null)
        {
            UseSkill(def.id);
        }
    }

    /// <summary>
    /// 直接使用精灵技能
    /// </summary>
    /// <param name="info"></param>
    public void UseMagicSpriteSkill(XBSkillInfo info)
    {
        if (info == null)
        {
            return;
        }
        // Re-requesting the skill that is already pending is ignored, so holding a button does not
        // rebuild the request.
        if (mCurSkill != null && mCurSkill.skillInfo.id == info.id)
        {
            return;
        }
        if (mCastingSkill != null)
        {
            // A casting skill blocks new requests until its motion finishes. A MAINTAIN skill releases
            // as soon as it has fired, so a channel can be replaced once it is running.
            if (mCastingSkill.skillInfo.actionType != SKILL_ACTION_TYPE.MAINTAIN && mCastingSkill.SkillState < XBCastingSkillBase.XBSkillState.MotionFinished || mCastingSkill.skillInfo.actionType == SKILL_ACTION_TYPE.MAINTAIN && mCastingSkill.SkillState < XBCastingSkillBase.XBSkillState.FiredOrHit)
            {
                return;
            }
        }
        XBSkillUseData skillData = new XBSkillUseData();
        skillData.skillInfo = info;
        // Replaces any other pending request; only the latest one survives until TryExecuteSkill.
        mCurSkill = skillData;
    }

    private void UseMagicSkillById(int id)
    {
        // Looks the id up in the Icecept list of the role player, not in combatSkillList.
        XBSkillInfo info = RoleCharacter.GetInstance().RolePlayer.mIceceptSkillList.GetSkill(id);
        UseMagicSpriteSkill(info);
    }

    /// <summary>
    /// Applies the same casting gate as UseMagicSpriteSkill, then also requires the skill to exist
    /// in combatSkillList and to be learned.
    /// </summary>
    public override void UseSkill(int id)
    {
        if (mCurSkill != null && mCurSkill.skillInfo.id == id)
        {
            return;
        }
        if (mCastingSkill != null)
        {
            if (mCastingSkill.skillInfo.actionType != SKILL_ACTION_TYPE.MAINTAIN && mCastingSkill.SkillState < XBCastingSkillBase.XBSkillState.MotionFinished || mCastingSkill.skillInfo.actionType == SKILL_ACTION_TYPE.MAINTAIN && mCastingSkill.SkillState < XBCastingSkillBase.XBSkillState.FiredOrHit)
            {
                return;
            }
        }

        XBSkillInfo skill = combatSkillList.GetSkill(id);
        if (skill == null || skill.unlearned)
        {
            Debug.Log("No Skill [" + id + "]");
            return;
        }
        XBSkillUseData skillData = new XBSkillUseData();
        skillData.skillInfo = skill;
        mCurSkill = skillData;
    }

    /// <summary>
    /// Queues the skill in a combat slot, using rules that let some skills cut into a running one.
    /// When setBreakIndex is true and the skill has no cooldown progress, the slot index is stored
    /// in RoleCharacter.breakSkillIndex. ProcessUseSkillResp clears it once the server answers for
    /// that skill.
    /// </summary>
    public void UseSkillByIndex(int index, bool setBreakIndex = false)
    {
        XBSkillInfo skill = combatSkillList.GetSkillByIndex(index);

        // Pressing the slot of the skill that is still casting does nothing. This check runs
        // before the learned check, so a null skill simply falls through.
        if (mCastingSkill != null && !mCastingSkill.IsDone)
        {
            if (skill != null && mCastingSkill.skillInfo.id == skill.id)
            {
                return;
            }
        }

        if (skill == null || skill.unlearned)
        {
            Debug.Log("Skill no learned or No Skill of index [" + index + "]");
            return;
        }
        if (mCurSkill != null && mCurSkill.skillInfo.id == skill.id)
        {
            return;
        }

        // Jump skills are refused while on cooldown. They are blocked by a casting skill only when
        // that skill is not itself a jump, so jumps can chain.
        if (skill.actionType == SKILL_ACTION_TYPE.JUMP)
        {
            if (skill.remainCdTime > 0)
            {
                return;
            }
            if (mCastingSkill != null && mCastingSkill.skillInfo.actionType != SKILL_ACTION_TYPE.JUMP)
            {
                if (mCastingSkill.skillInfo.actionType != SKILL_ACTION_TYPE.MAINTAIN && mCastingSkill.SkillState < XBCastingSkillBase.XBSkillState.MotionFinished || mCastingSkill.skillInfo.actionType == SKILL_ACTION_TYPE.MAINTAIN && mCastingSkill.SkillState < XBCastingSkillBase.XBSkillState.FiredOrHit)
                {
                    return;
                }
            }
        }
        else
        {
            if (mCastingSkill != null)
            {
                // A casting skill that is still blocking can still be cut into in two cases. The
                // first is when it is a physical attack and the new skill has showActionTime set.
                // The second is when the new skill is a TRANSFORM.
                if (mCastingSkill.skillInfo.actionType != SKILL_ACTION_TYPE.MAINTAIN && mCastingSkill.SkillState < XBCastingSkillBase.XBSkillState.MotionFinished || mCastingSkill.skillInfo.actionType == SKILL_ACTION_TYPE.MAINTAIN && mCastingSkill.SkillState < XBCastingSkillBase.XBSkillState.FiredOrHit)
                {
                    if (mCastingSkill.skillInfo.attackType != SKILL_ATTACK_TYPE.SKILL_TYPE_PHYATTACK || !skill.showActionTime)
                    {
                        if (skill.actionType != SKILL_ACTION_TYPE.TRANSFORM)
                        {
                            return;
                        }
                    }
                }

            }
        }

        // Skills with showActionTime share a common action timer. While
        // XBSkillInfo.commonActionRemainTime is positive they are refused, unless the casting
        // skill occupies the same slot index.
        if (skill.showActionTime && XBSkillInfo.commonActionRemainTime > 0)
        {
            if (mCastingSkill == null || mCastingSkill.skillInfo == null || mCastingSkill.skillInfo.index != skill.index)
            {
                return;
            }
        }

        XBSkillUseData skillData = new XBSkillUseData();
        skillData.skillInfo = skill;
        mCurSkill = skillData;

        if (setBreakIndex && skill.CDProgress <= 0)
        {
            RoleCharacter.GetInstance().breakSkillIndex = index;
        }
    }

    /// <summary>
    /// 小技能普通攻击
    /// </summary>
    /// <param name="index"></param>
    public void AutoUseSkill(int index)
    {
        if (mCastingSkill != null && mCastingSkill.SkillState < XBCastingSkillBase.XBSkillState.PreAttack)
        {
            return;
        }
        XBSkillInfo skill = combatSkillList.GetSkillByIndex(index);
        if (skill == null)
        {
            Debug.Log("No Skill of index [" + index + "]");
            return;
        }
        if (mCurSkill != null && mCurSkill.skillInfo.id == skill.id)
        {
            return;
        }

        // Does not fire the same skill twice in a row; it falls back to the default skill instead.
        // For example, if skill 5 was last executed and this index holds skill 5, UseDefaultSkill
        // queues index 0 instead.
        if (skill.id == curSkillid)
        {
            UseDefaultSkill();
            return;
        }

        XBSkillUseData skillData = new XBSkillUseData();
        skillData.skillInfo = skill;
        mCurSkill = skillData;

    }

    /// <summary>
    /// Cycles through jumpSkillList and needs at least one entry. With the list [a, b, c], a
    /// casting b queues c and a casting c wraps to a. No casting skill, or a casting skill that is
    /// not in the list, starts at a.
    /// </summary>
    public void UseJumpSkill()
    {
        if (mCastingSkill == null)
        {
            UseJumpSkill(jumpSkillList[0]);
        }
        else
        {
            int index = jumpSkillList.IndexOf(mCastingSkill.skillInfo.id);

            if (index < 0)
            {
                UseJumpSkill(jumpSkillList[0]);
            }
            else
            {
                index = index + 1;
                if (index == jumpSkillList.Count)
                {
                    index = 0;
                }
                UseJumpSkill(jumpSkillList[index]);
            }
        }
    }

    /// <summary>
    /// A jump can replace another casting jump immediately. Any other casting skill uses the usual
    /// gate. A skill still on cooldown is rejected with the same log as a missing one.
    /// </summary>
    public void UseJumpSkill(int id)
    {
        if (mCurSkill != null && mCurSkill.skillInfo.id == id)
        {
            return;
        }
        if (mCastingSkill != null && mCastingSkill.skillInfo.actionType != SKILL_ACTION_TYPE.JUMP)
        {
            if (mCastingSkill.skillInfo.actionType != SKILL_ACTION_TYPE.MAINTAIN && mCastingSkill.SkillState < XBCastingSkillBase.XBSkillState.MotionFinished || mCastingSkill.skillInfo.actionType == SKILL_ACTION_TYPE.MAINTAIN && mCastingSkill.SkillState < XBCastingSkillBase.XBSkillState.FiredOrHit)
            {
                return;
            }
        }

        XBSkillInfo skill = combatSkillList.GetSkill(id);
        if (skill == null || skill.remainCdTime > 0)
        {
            Debug.Log("No Skill [" + id + "]");
            return;
        }
        XBSkillUseData skillData = new XBSkillUseData();
        skillData.skillInfo = skill;
        mCurSkill = skillData;
    }

    /// <summary>
    /// Queues caller-built data as it is, including its skillArgs, with no learned or list check.
    /// Only the duplicate test and the casting gate apply.
    /// </summary>
    public override void UseSkill(XBSkillUseData skillInfo)
    {
        if (mCurSkill != null && mCurSkill.skillInfo.id == skillInfo.skillInfo.id)
        {
            return;
        }
        if (mCastingSkill != null)
        {
            if (mCastingSkill.skillInfo.actionType != SKILL_ACTION_TYPE.MAINTAIN && mCastingSkill.SkillState < XBCastingSkillBase.XBSkillState.MotionFinished || mCastingSkill.skillInfo.actionType == SKILL_ACTION_TYPE.MAINTAIN && mCastingSkill.SkillState < XBCastingSkillBase.XBSkillState.FiredOrHit)
            {
                return;
            }
        }
        mCurSkill = skillInfo;
    }

    /// <summary>
    /// Subscribes to server messages and builds a fresh approacher bound to ownerCharacter,
    /// releasing any earlier approacher first.
    /// </summary>
    public override void Startup()
    {
        GameServerHelper.GetInstance().Connector.MessageReceived += OnMessageReceived;

        if (approacher != null)
        {
            approacher.Release();
        }
        approacher = new SkillTargetApproacher(ownerCharacter);
    }

    /// <summary>
    /// Must mirror Startup: without the unsubscribe, the connector would keep calling this
    /// controller after it ends.
    /// </summary>
    public override void Terminate()
    {
        GameServerHelper.GetInstance().Connector.MessageReceived -= OnMessageReceived;

        if (mDistanceEffect != null)
        {
            ObjectPoolManager.DestroyPooled(mDistanceEffect);
            mDistanceEffect = null;
        }
    }

    /// <summary>
    /// Consumes the pending request. If it returns early because a skill is still casting or the
    /// role is disabled, mCurSkill stays set and the same request is tried again later.
    /// </summary>
    protected override void TryExecuteSkill()
    {
        if (mCurSkill == null)
        {
            return;
        }

        if (mCastingSkill != null)
        {
            if (mCastingSkill.SkillState < XBCastingSkillBase.XBSkillState.PreAttack)
            {
                if (!mCastingSkill.IsDone)
                {
                    // The mount skill index is exempt and may be processed before the casting
                    // skill reaches PreAttack.
                    if (mCurSkill.skillInfo.index != RoleCharacter.MOUNT_SKILL_INDEX)
                    {
                        return;
                    }
                }
            }
        }

        if (RoleCharacter.GetInstance().HaveFlag(XBActorCommon.FLAG_DISABLE))
        {
            return;
        }

        SKILL_CHECK_RESULT result = CheckSkillUse(mCurSkill.skillInfo);

        switch (result)
        {
            case SKILL_CHECK_RESULT.OK:
            case SKILL_CHECK_RESULT.TOO_FAR_TO_PLAY:
                // An existing cast is interrupted only for the mount skill, or when a physical
                // attack is being cut by a showActionTime skill. In the other cases the new skill
                // is started without calling Interupt.
                if (mCastingSkill != null)
                {
                    if (mCurSkill.skillInfo.index == RoleCharacter.MOUNT_SKILL_INDEX)
                    {
                        Interupt();
                    }
                    else if (mCastingSkill.skillInfo.attackType == SKILL_ATTACK_TYPE.SKILL_TYPE_PHYATTACK && mCurSkill.skillInfo.showActionTime)
                    {
                        Interupt();
                    }
                }
                XBSkillInfo skill = mCurSkill.skillInfo;

                // Casting always dismounts and stops any path movement. The ride-off request goes
                // to the server only if the role is actually riding.
                if (ownerCharacter.isRiding)
                {
                    RoleCharacter.GetInstance().SendMountRideReq(false);
                }
                ownerCharacter.RideOff();
                RoleCharacter.GetInstance().StopPathMove();

                XBActorCharacter target = GetSkillTarget(skill);

                //自动战斗驱动角色转向玩家
                if (AutoFightManager.GetInst().IsAutoFight && target != null)
                {
                    RoleCharacter.GetInstance().FaceTo(target.GetTransform.position);
                }

                ExecuteSkill(skill, null, target, mCurSkill.skillArgs);
                PlayerDistanceEffect(result);
                break;
            // Out of range: unless in a fly scene, the approacher takes the target and the pending
            // request. Update later re-queues the skill on arrival, and the role leaves the mount
            // first if it is a passenger.
            case SKILL_CHECK_RESULT.TOO_FAR:
                if (SteinSceneManager.GetInstance().sceneType != SceneType.FlyScene)
                {
                    if (ownerCharacter.IsPassenger)
                    {
                        RoleCharacter.GetInstance().SendMountRideReq(false);
                    }
                    approacher.SetTarget(mTarget);
                    approacher.SetSkill(mCurSkill);
                    approacher.Start();
                    PlayerDistanceEffect(result);
                }
                break;
            case SKILL_CHECK_RESULT.INVALID_TARGET:
                break;
            case SKILL_CHECK_RESULT.WAIT_CD:
                break;
            case SKILL_CHECK_RESULT.HAVE_COLLIDER:
                //反正卡住时切换目标解决卡住
                if (AutoFightManager.GetInst().IsAutoFight)
                {
                    RoleCharacter.GetInstance().breakSkillIndex = -1;
                    AutoFightManager.GetInst().MoveForAssusin();
                }
                break;
            default:
                Debug.Log("Unhandled SKILL_CHECK_RESULT[" + result + "]");
                break;
        }

        // Every request that got through the gates is dropped here, whatever the check result was.
        // A failed check is therefore not retried unless something queues it again.
        mCurSkill = null;
    }

    /// <summary>
    /// Shows a range indicator around the role for skills that define distanceEffectId. Auto-fight
    /// suppresses it. If the same skill is requested again within 2 seconds, only the time stamp is
    /// refreshed, so repeated presses keep postponing a new indicator.
    /// </summary>
    private void PlayerDistanceEffect(SKILL_CHECK_RESULT result)
    {
        if (AutoFightManager.GetInst().IsAutoFight)
        {
            return;
        }
        if (mCurSkill == null || mCurSkill.skillInfo == null || mCurSkill.skillInfo.distanceEffectId == 0)
        {
            return;
        }
        if (mPreSkillID == mCurSkill.skillInfo.id && Time.realtimeSinceStartup - mPreSkillTimeTick < 2f)
        {
            mPreSkillTimeTick = Time.realtimeSinceStartup;
            return;
        }
        if (mDistanceEffect != null)
        {
            ObjectPoolManager.DestroyPooled(mDistanceEffect);
            mDistanceEffect = null;
        }
        int effectID = mCurSkill.skillInfo.distanceEffectId;
        float maxDist = mCurSkill.skillInfo.skillRange;
        // A skillRange of 0 falls back to the skill's MaxDist for sizing the indicator.
        if (maxDist == 0)
        {
            maxDist = mCurSkill.skillInfo.MaxDist;
        }
        mPreSkillID = mCurSkill.skillInfo.id;
        mPreSkillTimeTick = Time.realtimeSinceStartup;
        // The effect loads asynchronously from the Effect bundle path plus the numeric id. The
        // callback may fire after another request, which is why it destroys any current effect
        // again before creating its own.
        IAsyncResult<GameObject> res = BundleResources.GetResources().LoadAssetAsync<GameObject>(SteinResType.Effect.ToString() + "/" + effectID);
        res.OnCallback(delegate (IAsyncResult<GameObject> r)
        {
            if (!string.IsNullOrEmpty(r.Error))
            {
                Debug.LogWarning(string.Format("加载特效 [{0}] 失败.Error：{1}", effectID, res.Error));
                return;
            }
            if (mDistanceEffect != null)
            {
                ObjectPoolManager.DestroyPooled(mDistanceEffect);
                mDistanceEffect = null;
            }
            RoleCharacter.GetInstance().SetTmpRes(effectID.ToString(), r.Result);
            mDistanceEffect = ObjectPoolManager.CreatePooled(r.Result, Vector3.zero, Quaternion.identity);
            mDistanceEffect.transform.parent = RoleCharacter.GetInstance().ViewTrans;
            mDistanceEffect.transform.localPosition = Vector3.zero;
            mDistanceEffect.transform.localRotation = Quaternion.Euler(Vector3.zero);
            mDistanceEffect.transform.localScale = Vector3.one;
            // The effect's first child is scaled from maxDist. With maxDist 9, the usual case
            // gives a uniform scale of 3. With maxDist 12, the special id gets (1, 2, 1),
            // stretched only along y.
            if (effectID == 23354)
            {
                //特殊处理冲锋技能特效比较长方形
                mDistanceEffect.transform.GetChild(0).localScale = (Vector3.right + Vector3.up * (maxDist / 6) + Vector3.forward);
            }
            else
            {
                mDistanceEffect.transform.GetChild(0).localScale = Vector3.one * (maxDist / 3);
            }
        });
    }
    /// <summary>
    /// Records the executed id for AutoUseSkill and clears the global cooldown after the base class
    /// starts the skill.
    /// </summary>
    protected override void ExecuteSkill(XBSkillInfo skill, XBSkillResult result, XBActorCharacter skillTarget, Hashtable skillArgs = null)
    {
        base.ExecuteSkill(skill, result, skillTarget, skillArgs);
        curSkillid = skill.id;
        mGlobleCD = 0;
    }

    /// <summary>
    /// Picks who the skill is aimed at. In auto-fight this is always mTarget. Otherwise
    /// self-fallbacks apply: cure skills and FRIEND skills aim at the owner unless mTarget is a
    /// friend, and attackType 0 aims at the owner only when there is no target. ENEMY skills may
    /// return null.
    /// </summary>
    protected XBActorCharacter GetSkillTarget(XBSkillInfo skill)
    {
        if (AutoFightManager.GetInst().IsAutoFight)
        {
            return mTarget;
        }
        XBActorCharacter skillTargt = null;

        switch (skill.targetType)
        {
            case TARGET_TYPE.TARGET_TYPE_NONE:
                skillTargt = mTarget;
                if (skill.attackType == SKILL_ATTACK_TYPE.SKILL_TYPE_CURE)
                {
                    if (mTarget == null || mTarget.Relation != ACTOR_RELATION.ACTOR_RELATION_FRIEND)
                    {
                        skillTargt = ownerCharacter;
                    }
                }
                else if (skill.attackType == 0)
                {
                    if (mTarget == null)
                    {
                        skillTargt = ownerCharacter;
                    }
                }
                break;
            case TARGET_TYPE.TARGET_TYPE_OWN:
                skillTargt = ownerCharacter;
                break;
            case TARGET_TYPE.TARGET_TYPE_ENEMY:
                skillTargt = mTarget;

                break;
            case TARGET_TYPE.TARGET_TYPE_FRIEND:
                if (mTarget == null || mTarget.Relation != ACTOR_RELATION.ACTOR_RELATION_FRIEND)
                {
                    skillTargt = ownerCharacter;
                }
                else
                {
                    skillTargt = mTarget;
                }
                break;
            default:
                break;

        }


        return skillTargt;
    }

    /// <summary>
    /// The checks run in a fixed order, and the first failure wins. They are: existence, the
    /// JUMP_OUT bypass, list membership, the jump permission of the scene, stun, silence,
    /// cooldowns, the MP or energy cost, and finally the target checks. The target checks differ
    /// between auto-fight and manual play.
    /// </summary>
    protected SKILL_CHECK_RESULT CheckSkillUse(XBSkillInfo skill)
    {
        if (skill == null)
        {
            return SKILL_CHECK_RESULT.INVALID_SKILL;
        }

        if (skill.actionType == SKILL_ACTION_TYPE.JUMP_OUT)
        {
            return SKILL_CHECK_RESULT.OK;
        }

        // The skill passes if it is in the equip list or the Icecept list by id. Otherwise
        // combatSkillList must return this exact object for its id.
        if (RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.GetSkill(skill.id) == null)
        {
            if (RoleCharacter.GetInstance().RolePlayer.mIceceptSkillList.GetSkill(skill.id) == null)
            {
                if (combatSkillList.GetSkill(skill.id) != skill)
                {
                    return SKILL_CHECK_RESULT.INVALID_SKILL;
                }
            }
        }
        if (skill.actionType == SKILL_ACTION_TYPE.JUMP)
        {
            if (!SteinSceneManager.GetInstance().canJump)
            {
                return SKILL_CHECK_RESULT.INVALID_SKILL;
            }
        }


        // The first exp state blocks only skills whose resistType is 0. The other state test blocks
        // every skill.
        if (ownerActor.HaveState(280800 | XBActorCommon.XB_ACTOR_STATE_STUN) || (ownerActor.HaveState(XBActorCommon.XB_ACTOR_STATE_GIVE_EXP_1) && skill.resistType == 0))
        {
            return SKILL_CHECK_RESULT.STUN;
        }

        //普通攻击不能被沉默
        if (ownerActor.HaveState(XBActorCommon.XB_ACTOR_STATE_SILENCE) && skill.attackType != SKILL_ATTACK_TYPE.SKILL_TYPE_PHYATTACK && skill.resistType == 0)
        {
            return SKILL_CHECK_RESULT.SILENTED;
        }


        // Physical attacks ignore their own remainCdTime but are still held by the global cooldown
        // and by clientCdFlag.
        if (mGlobleCD > 0 || (skill.attackType != SKILL_ATTACK_TYPE.SKILL_TYPE_PHYATTACK && skill.remainCdTime > 0))
        {
            return SKILL_CHECK_RESULT.WAIT_CD;
        }
        if (skill.clientCdFlag)
        {
            return SKILL_CHECK_RESULT.WAIT_CD;
        }

        // Icecept skills pay consumeMp from CurEnergy, and all others pay it from CurMp. For
        // example, a cost of 30 with CurMp 20 gives MP_LOW.
        if (skill.skillObtainMethod == SKILL_OBTAIN_TYPE.ICECEPT)
        {
            if (skill.consumeMp > ownerActor.CurEnergy)
            {
                return SKILL_CHECK_RESULT.MP_LOW;
            }
        }
        else
        {
            if (skill.consumeMp > ownerActor.CurMp)
            {
                return SKILL_CHECK_RESULT.MP_LOW;
            }
        }

        SKILL_CHECK_RESULT result = SKILL_CHECK_RESULT.OK;

        //自动战斗需要判断传送技能且放技能前需要修改目标
        if (AutoFightManager.GetInst().IsAutoFight)
        {
            // The FLY slot and SHAPE skills skip target validation. Every other auto-fight skill
            // needs a live enemy target with a model.
            if (skill.index == (int)SKILL_USE_INDEX.FLY)
            {
                result = SKILL_CHECK_RESULT.OK;
            }

            else if (skill.skillObtainMethod == SKILL_OBTAIN_TYPE.SHAPE)
            {
                result = SKILL_CHECK_RESULT.OK;
            }

            else if (mTarget == null || mTarget.ActorModel == null)
            {
                result = SKILL_CHECK_RESULT.INVALID_TARGET;
            }
            else if (mTarget.Relation != ACTOR_RELATION.ACTOR_RELATION_ENEMY || mTarget.ActorModel.CheckFlag(XBActorCommon.FLAG_ACTOR_DEAD))
            {
                result = SKILL_CHECK_RESULT.INVALID_TARGET;
            }
            else
            {
                if (skill.targetType == TARGET_TYPE.TARGET_TYPE_ENEMY)
                {
                    // Auto-fight passes 0 as the approach limit, so only TOO_FAR or OK can come
                    // from the distance check here.
                    result = CheckDist(skill.MinDist, skill.MaxDist, 0);
                }
                if (result == SKILL_CHECK_RESULT.OK)
                {
                    result = ChechObstacle(skill);
                }
            }
        }
        else
        {
            switch (skill.targetType)
            {
                case TARGET_TYPE.TARGET_TYPE_OWN:

                    break;
                case TARGET_TYPE.TARGET_TYPE_NONE:
                    break;
                case TARGET_TYPE.TARGET_TYPE_FRIEND:
                    {
                        if (mTarget == null || mTarget.Relation != ACTOR_RELATION.ACTOR_RELATION_FRIEND)
                        {
                            result = SKILL_CHECK_RESULT.INVALID_TARGET;
                        }
                        else
                        {
                            if (mTarget.ActorModel.CheckFlag(XBActorCommon.FLAG_ACTOR_DEAD))
                            {
                                if (skill.attackType == SKILL_ATTACK_TYPE.SKILL_TYPE_REVIVAL)
                                {
                                    result = SKILL_CHECK_RESULT.INVALID_TARGET;
                                }
                            }
                            else
                            {
                                result = SKILL_CHECK_RESULT.INVALID_TARGET;
                            }
                        }
                        break;
                    }
                case TARGET_TYPE.TARGET_TYPE_ENEMY:
                    {
                        // A missing or friendly target leaves the result OK, so the skill proceeds
                        // without a target check.
                        if (mTarget != null && mTarget.Relation != ACTOR_RELATION.ACTOR_RELATION_FRIEND)
                        {
                            if (RoleCharacter.GetInstance().MoveController.IsManualMoving && skill.actionType != SKILL_ACTION_TYPE.ASSAULT && skill.actionType != SKILL_ACTION_TYPE.BACK_STAB)
                            {
                                //不需要移动距离判定
                            }
                            else
                            {
                                if (mTarget == null)
                                {
                                    result = SKILL_CHECK_RESULT.INVALID_TARGET;
                                }
                                else if (mTarget.Relation != ACTOR_RELATION.ACTOR_RELATION_ENEMY || mTarget.ActorModel.CheckFlag(XBActorCommon.FLAG_ACTOR_DEAD))
                                {
                                    result = SKILL_CHECK_RESULT.INVALID_TARGET;
                                }
                                else
                                {
                                    // The obstacle check replaces the distance result. Because
                                    // ChechObstacle returns OK for skills other than assault or
                                    // back-stab, a TOO_FAR_TO_PLAY result becomes OK for them.
                                    result = CheckDist(skill.MinDist, skill.MaxDist, skill.maxToTargetDistance);

                                    if (result == SKILL_CHECK_RESULT.OK || result == SKILL_CHECK_RESULT.TOO_FAR_TO_PLAY)
                                    {
                                        result = ChechObstacle(skill);
                                    }
                                }
                            }
                        }
                        break;
                    }
            }
        }
        return result;
    }

    private float SqrDistance(XBActorCharacter target, XBActorCharacter caster)
    {
        return (target.GetTransform.position - caster.GetTransform.position).magnitude;
    }

    /// <summary>
    /// The distance is the value from SteinSceneCommon.SqrDistanceXZ minus the target's radius. For
    /// example, a value of 10 with radius 1 gives 9. With maxGotoDist 8 that returns
    /// TOO_FAR_TO_PLAY before maxDist is tested, and a maxGotoDist of 0 disables that first test.
    /// </summary>
    private SKILL_CHECK_RESULT CheckDist(float minDist, float maxDist, float maxGotoDist)
    {
        float dis = SteinSceneCommon.SqrDistanceXZ(mTarget.GetTransform, ownerCharacter.GetTransform) - mTarget.ActorModel.Radius;


        if (maxGotoDist > 0 && dis > maxGotoDist)
        {
            return SKILL_CHECK_RESULT.TOO_FAR_TO_PLAY;
        }

        if (dis > maxDist)
        {
            return SKILL_CHECK_RESULT.TOO_FAR;
        }

        return SKILL_CHECK_RESULT.OK;
    }

    /// <summary>
    /// Only assault and back-stab skills are checked. The walk goes from the caster toward the near
    /// edge of the target, pulled back from its centre by its radius along the XZ direction. It
    /// samples every 0.5 units and fails on the first point that is not walkable.
    /// </summary>
    public SKILL_CHECK_RESULT ChechObstacle(XBSkillInfo skill)
    {
        if (skill.actionType != SKILL_ACTION_TYPE.ASSAULT && skill.actionType != SKILL_ACTION_TYPE.BACK_STAB)
        {
            return SKILL_CHECK_RESULT.OK;
        }

        Vector3 direction = mTarget.GetTransform.position - ownerCharacter.GetTransform.position;

        Vector3 target = mTarget.GetTransform.position;
        direction.y = 0;
        direction = direction.normalized;

        if (direction.magnitude < mTarget.ActorModel.Radius)
        {
            target = mTarget.GetTransform.position;
        }
        else
        {
            target = mTarget.GetTransform.position - mTarget.ActorModel.Radius * direction;
        }

        bool isNeedLock = true;
        // For example, if the edge point is 2.2 away, samples are taken at 0.5, 1.0, 1.5 and 2.0,
        // and the step to 2.5 exceeds 2.2 and returns OK.
        float maxRangeDis = (target - ownerCharacter.GetTransform.position).magnitude;
        float len = 0;

        while (isNeedLock)
        {
            len = len + 0.5f;
            if (len > maxRangeDis)
            {
                return SKILL_CHECK_RESULT.OK;
            }

            Vector3 pos = len * direction;
            pos += ownerCharacter.GetTransform.position;
            // Each sample is projected onto the ground by a raycast starting 5 units above it
            // before its walkability is tested.
            Vector3 ipos = MoveUtils.RaycastPosition(pos, pos.y + 5);

            if (!MoveUtils.IsPosWalkable(ipos))
            {
                return SKILL_CHECK_RESULT.HAVE_COLLIDER;
            }
        }

        return SKILL_CHECK_RESULT.OK;
    }

    public override void Update(float delta)
    {

        // Counts down and clamps at zero. For example, 0.3 remaining with a delta of 0.5 becomes
        // 0, not -0.2.
        if (mGlobleCD > 0)
        {
            mGlobleCD = mGlobleCD - delta;
            if (mGlobleCD < 0)
            {
                mGlobleCD = 0;
            }
        }


        if (approacher.Active)
        {
            approacher.Update();
            if (approacher.IsDone)
            {
                SkillTargetApproacher.ApprochResult result = approacher.Result;
                switch (result)
                {
                    case SkillTargetApproacher.ApprochResult.ReachDest:

                        // On arrival, the stored request is re-queued through the path that
                        // matches its source: Icecept skills by info, and slot skills by index. A
                        // negative index re-queues nothing.
                        if (approacher.Skill.skillInfo.skillObtainMethod == SKILL_OBTAIN_TYPE.ICECEPT)
                        {
                            UseMagicSpriteSkill(approacher.Skill.skillInfo);
                        }
                        else if (approacher.Skill.skillInfo.index >= 0)
                        {
                            //使用之前暂存起的技能
                            UseSkillByIndex(approacher.Skill.skillInfo.index);
                        }
                        break;

                    default:
                        break;
                }
            }
            // While approaching, a finished cast is cleared here, because base.Update is held back
            // until the approacher reports done.
            if (mCastingSkill != null)
            {
                if (mCastingSkill.IsCastingDone)
                {
                    mCastingSkill = null;
                }
            }

            if (approacher.IsDone)
            {
                base.Update(delta);
            }
            return;//在接近目标过程中不能放技能
        }
        base.Update(delta);

    }

    /// <summary>
    /// Handles only the skill-apply response and the cooldown-reset notification. Only those are
    /// marked used, and other commands are left for other listeners. Exceptions are logged and not
    /// rethrown, so one bad message does not break the connector's dispatch.
    /// </summary>
    public void OnMessageReceived(IConnector connector, Notification notification)
    {
        try
        {
            bool foundNotify = true;
            // Command ids are compared negated against the message numbers.
            switch (-notification.CommandId)
            {
                case 300:
                    ProcessUseSkillResp(notification.GetData<C0300_SkillApplyRespMessage>());
                    break;
                case 331:
                    ProcessSkillResetCDMessage(notification.GetData<C0331_SkillResetCdNotifyMessage>());
                    break;
                default:
                    foundNotify = false;
                    break;
            }
            if (foundNotify)
            {
                notification.MarkUsed();
            }
        }
        catch (Exception e)
        {
            Debug.LogErrorFormat("{0}", e);
        }
    }
    /// <summary>
    /// Clears breakSkillIndex when the response matches it, then either builds the hit results for
    /// the skill manager or reports a failure. Both paths are keyed by resp.skillUID.
    /// </summary>
    private void ProcessUseSkillResp(C0300_SkillApplyRespMessage resp)
    {
        SKILL_RESULT result = (SKILL_RESULT)resp.type;
        int skillid = resp.skillId;

        // breakSkillIndex uses -1 for none, other negatives for a negated skill id, and
        // non-negatives for a slot index. For example, -1201 is cleared by a response for skill
        // 1201, and 3 is cleared by a response for the combat skill in slot 3.
        if (RoleCharacter.GetInstance().breakSkillIndex != -1)
        {
            if (RoleCharacter.GetInstance().breakSkillIndex < 0)
            {
                if (RoleCharacter.GetInstance().breakSkillIndex == -skillid)
                {
                    RoleCharacter.GetInstance().breakSkillIndex = -1;
                }
            }
            else
            {
                if (combatSkillList.GetSkill(skillid) != null && combatSkillList.GetSkill(skillid).index == RoleCharacter.GetInstance().breakSkillIndex)
                {
                    RoleCharacter.GetInstance().breakSkillIndex = -1;
                }
            }
        }

        if (result == SKILL_RESULT.OK)
        {
            // For equip-list skills only, the skill name is shown and every hit actor other than
            // the role moves to the transparent layer. The layer-change event fires only when the
            // layer actually changes.
            if (RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.Contains(skillid))
            {
                XBSkillInfo skillInfo = RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.GetSkill(skillid);
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.UI_SKILLNAME, skillInfo);//显示SKILL详细

                foreach (SkillResultItem item in resp.resultList)
                {
                    XBActorCharacter rolePlayer = XBCharacterManager.GetInstance().GetValidActor((XBActorType)item.roleType, item.roleId.ToString());

                    if (rolePlayer != null && rolePlayer != RoleCharacter.GetInstance() && rolePlayer.CharacterView != null)
                    {
                        if (rolePlayer.CharacterView.gameObject.layer != SteinSceneCommon.LAYER_TRANSPARENT)
                        {
                            NGUITools.SetLayer(rolePlayer.CharacterView.gameObject, SteinSceneCommon.LAYER_TRANSPARENT);
                            rolePlayer.InvokeOnCharcterLayerChange();
                        }
                    }
                }
            }
            // The caster's HP and MP are changed by the consumed amounts reported by the server.
            RoleCharacter.GetInstance().ActorModel.ChangeHP(resp.consumeHp);
            RoleCharacter.GetInstance().ActorModel.ChangeMP(resp.consumeMp);
            List<XBSkillResultItem> reslutItemList = new List<XBSkillResultItem>();
            bool haveBehitSound = false;
            foreach (SkillResultItem item in resp.resultList)
            {
                XBSkillResultItem itemInfo = new XBSkillResultItem();
                itemInfo.roleId = item.roleId.ToString();
                itemInfo.roleType = (XBActorType)item.roleType;

                foreach (var font in item.fontList)
                {
                    XBSkillResultItem.DisplayFont _displayFont = new XBSkillResultItem.DisplayFont();
                    _displayFont.type = font.type;
                    _displayFont.sizeType = font.sizeType;
                    _displayFont.value = font.value;
                    _displayFont.curValue = item.targetCurHp;
                    itemInfo.fontList.Add(_displayFont);
                }
                itemInfo.hitType = item.hitType;
                itemInfo.hitFxResId = item.hitFxResId.ToString();

                if (SettingsData.GetInstance().RoleLowEffect)
                {
                    itemInfo.hitFxResId = EffectView.GetInstance().GetReplaceEffectViewID(itemInfo.hitFxResId);
                }

                itemInfo.pushDistance = item.pushDistance;
                itemInfo.resultState = (SkillResultItemState)item.deadState;

                //改成播一次受击音效
                if (!haveBehitSound && item.hitSoundId > 0)
                {
                    haveBehitSound = true;
                    itemInfo.behitSoundId = item.hitSoundId;
                }
                else
                {
                    itemInfo.behitSoundId = 0;
                }


                itemInfo.haveDeathEffect = (item.haveDeathEffect == 1) ? true : false;
                itemInfo.targetPosX = item.targetPosX;
                itemInfo.targetPosZ = item.targetPosZ;
                itemInfo.targetHp = item.targetCurHp;
                itemInfo.targetMp = item.targetCurMp;

                foreach (SkillBuffItem buff in item.buffList)
                {
                    GameBuffData buffData = new GameBuffData();
                    buffData.buff = new GameBuff();
                    buffData.buff.effectId = buff.effectId;
                    buffData.buff.buffName = buff.buffName;
                    buffData.buff.layer = buff.layer;
                    buffData.buff.icon = buff.icon;
                    buffData.buff.id = buff.buffId;
                    buffData.buff.persistTime = buff.persistTime;
                    // The server sends remaining time in milliseconds and uses -1 for no expiry.
                    // For example, 2500 becomes 2.5 seconds, while -1 stays -1.
                    if (buff.remainTime == -1)
                    {
                        buffData.buff.remainTime = -1f;
                    }
                    else
                    {
                        buffData.buff.remainTime = (buff.remainTime) / 1000f;
                    }
                    // Stamps the local receive time so the remaining time can later be measured
                    // from this moment.
                    buffData.buff.remainCurTime = Time.realtimeSinceStartup;
                    buffData.buff.type = buff.buffType;
                    buffData.replaceBuffId = buff.replacedBuffId;
                    buffData.buff.dieRemove = buff.dieLost;
                    buffData.buff.dieSceneLoad = buff.transLost;
                    buffData.buff.casterId = buff.casterId;
                    buffData.buff.casterType = buff.casterType;
                    itemInfo.buffList.Add(buffData);
                }
                reslutItemList.Add(itemInfo);
            }
            XBRolePlayerSkillManager.GetInstance().SetSkillResult(resp.skillUID, reslutItemList);
        }
        else
        {
            //失败处理
            Debug.LogWarningFormat("ProcessUseSkillResp SkillID :{0} ResultType:{1}", skillid, result);
            XBRolePlayerSkillManager.GetInstance().HandleSkillException(resp.skillUID);
        }
    }

    /// <summary>
    /// Clears the cooldown in both the equip list and combatSkillList. CheckSkillUse reads
    /// remainCdTime from whichever object was queued, so both entries must be cleared. An id
    /// missing from a list is skipped.
    /// </summary>
    private void ProcessSkillResetCDMessage(C0331_SkillResetCdNotifyMessage pMsg)
    {
        XBSkillInfo skillInfo = RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.GetSkill(pMsg.skillId);
        if (skillInfo != null)
        {
            skillInfo.remainCdTime = 0;
        }
        XBSkillInfo skill = combatSkillList.GetSkill(pMsg.skillId);
        if (skill != null)
        {
            skill.remainCdTime = 0;
        }
    }
}
