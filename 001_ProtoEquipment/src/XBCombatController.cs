/*
 * Base class for per-character skill control. A subclass's UseSkill queues an XBSkillUseData in
 * mCurSkill. Each Update, unless the owner is dead, runs the queued skill against the selector's
 * current target, clears the queue, and drops the casting object once it reports done.
 * ExecuteSkill builds that object by action type through GetCastSkill, then calls Setup, the
 * optional SetSkillResult and Start, in that order. ownerCharacter and mTargetSelecter must be
 * assigned before Update, since both are dereferenced without checks.
 */
using System.Collections;
using UnityEngine;

public abstract class XBCombatController
{
    public abstract void UseSkill(int id);
    public abstract void UseSkill(XBSkillUseData skillUse);

    public XBActorCharacter ownerCharacter;
    public XBActor ownerActor
    {
        get
        {
            return ownerCharacter.ActorModel;
        }
    }
    public ITargetSelecter mTargetSelecter;
    /// <summary>
    /// Read from the selector on each access, so the skill uses whatever target is selected at
    /// execution time.
    /// </summary>
    protected XBActorCharacter mTarget
    {
        get
        {
            return mTargetSelecter.CurTarget;
        }
    }

    XBSkillUseData _curSkill;
    protected XBSkillUseData mCurSkill
    {
        get { return _curSkill; }
        set { _curSkill = value; }
    }

    protected XBCastingSkillBase mCastingSkill;
    public XBCastingSkillBase CastingSkill
    {
        get
        {
            return mCastingSkill;
        }
    }
    public bool IsCasting
    {
        get
        {
            return mCastingSkill != null;
        }
    }
    public bool CanMove
    {
        get
        {
            // Movement is allowed when nothing is casting, when the skill permits moving, or once
            // the cast has fired or hit.
            return !IsCasting || mCastingSkill.skillInfo.canMove ||
                mCastingSkill.SkillState >= XBCastingSkillBase.XBSkillState.FiredOrHit;
        }
    }
    
    public virtual void Startup()
    {
    }

    /// <summary>
    /// Notifies the casting skill but keeps the reference, unlike Interupt, which also clears it.
    /// </summary>
    public virtual void Terminate()
    {
        if (mCastingSkill != null)
        {
            mCastingSkill.OnSkillInterupt();
        }
    }

    protected virtual void TryExecuteSkill()
    {
        if (mCurSkill == null)
        {
            return;
        }

        // A character in a hit reaction is returned to the CombatBreath animation and its hit
        // state is ended before the new skill starts.
        if (ownerCharacter.IsHit)
        {
            ownerCharacter.CharacterView.CrossFade("CombatBreath");
            ownerCharacter.StopBeHit();
        }

        // 执行技能
        ExecuteSkill(mCurSkill.skillInfo, mCurSkill.skillResult, mTarget, mCurSkill.skillArgs);
        // Cleared after execution, so each queued skill runs once.
        mCurSkill = null;
    }

    public virtual void Update(float delta)
    {
        if (ownerCharacter.IsDead)
        {
            return;
        }

        TryExecuteSkill();

        if (mCastingSkill != null)
        {
            // Either done flag releases the casting object, after which IsCasting is false and
            // CanMove is true.
            if (mCastingSkill.IsCastingDone || mCastingSkill.IsDone)
            {
                mCastingSkill = null;
            }
        }
    }

    public XBCastingSkillBase GetCastSkill(XBSkillInfo skillInfo, XBActorCharacter skillTarget)
    {
        XBCastingSkillBase ret = null;
        // Several action types share one casting class. An unknown type logs an error and returns
        // null, which leaves ExecuteSkill with no casting skill.
        switch (skillInfo.actionType)
        {
            case SKILL_ACTION_TYPE.NORMAL:
            case SKILL_ACTION_TYPE.BUFF:
            case SKILL_ACTION_TYPE.PREEFF:
            case SKILL_ACTION_TYPE.MagicSprite:
            case SKILL_ACTION_TYPE.BuffTime:
            {
                ret = new XBNormalCastingSkill();
            }
            break;

            case SKILL_ACTION_TYPE.MAINTAIN:
            case SKILL_ACTION_TYPE.Line:
            {
                ret = new XBMaintainCastingSkill();
            }
            break;

            case SKILL_ACTION_TYPE.BULLET:
            {
                ret = new XBBulletSkill();
            }
            break;

            case SKILL_ACTION_TYPE.SHIFT:
            case SKILL_ACTION_TYPE.TRANSFORM:
            {
                ret = new XBShiftSkill();
            }
            break;

            case SKILL_ACTION_TYPE.SEQUENCE:
            {
                ret = new XBSequenceSkill();
            }
            break;

            case SKILL_ACTION_TYPE.ASSAULT:
            {
                ret = new XBAssaultSkill();
            }
            break;

            case SKILL_ACTION_TYPE.JUMP:
                {
                    ret = new XBJumpSkill();
                break;
            }

            case SKILL_ACTION_TYPE.JUMP_OUT:
                {
                    ret = new XBJumpOutSkill();
                break;
            }
                case SKILL_ACTION_TYPE.SoulPose:
                {
                    ret = new XBSoulPoseSkill();
                    break;
                }
            case SKILL_ACTION_TYPE.GLIDE:
                {
                    ret = new XBGlideSkill();
                    break;
                }
            case SKILL_ACTION_TYPE.BACK_STAB:
                {
                    ret = new XBBackStabSkill();
                    break;
                }

            default:
            {
                Debug.LogError("Unhandeld skill type [" + skillInfo.actionType + "]");
            }
            break;
        }

        if(ret==null)
        {
            return null;
        }

        // These fields are set here so they are already in place when ExecuteSkill calls Setup and
        // Start.
        ret.caster = ownerCharacter;
        ret.target = skillTarget;
        ret.skillInfo = skillInfo;
        return ret;
    }


    protected virtual void ExecuteSkill(XBSkillInfo skill, XBSkillResult result, XBActorCharacter skillTarget, Hashtable skillArgs = null)
    {
        // The owner is dismounted before any casting work.
        ownerCharacter.RideOff();

        //如果当前战斗技能不为空，则发送当前战斗技能的动画触发事件，目的是中断施法
        if (mCastingSkill != null && mCastingSkill.caster != null)
        {
            mCastingSkill.caster.AnimTriggerAction(false);
        }


        // The previous casting object is replaced here. It only received AnimTriggerAction(false)
        // above, while Interupt also calls OnSkillInterupt.
        mCastingSkill = GetCastSkill(skill, skillTarget);
        if (mCastingSkill != null)
        {
            mCastingSkill.Setup(skillArgs);
            if (result != null)
            {
                mCastingSkill.SetSkillResult(result);
            }
            mCastingSkill.Start();
        }
    }

    /// <summary>
    /// Resets the caster's animation trigger, notifies the skill and drops it, so IsCasting becomes
    /// false immediately.
    /// </summary>
    public void Interupt()
    {
        if (mCastingSkill != null)
        {
            if (mCastingSkill.caster != null)
            {
                mCastingSkill.caster.AnimTriggerAction(false);
            }

            mCastingSkill.OnSkillInterupt();
            mCastingSkill = null;
        }
    }

    /// <summary>
    /// Discards a queued skill that Update has not yet executed.
    /// </summary>
    public void ClearCurSkill()
    {
        mCurSkill = null;
    }
}
