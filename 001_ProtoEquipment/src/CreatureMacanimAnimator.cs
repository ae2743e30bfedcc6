/*
 * Drives a Unity Animator (Mecanim) bip by writing controller parameters: each action maps to a
 * bool, float, integer or trigger named by the constants below. Init must run first. It takes the
 * Animator from the bip, hashes every parameter name once, and probes the controller's parameter
 * list. The probe decides which optional actions the controller supports and whether the attack
 * parameter is a trigger or a bool. Actions guarded by a can flag do nothing when the controller
 * lacks that parameter; others, such as Die or Talk, write without checking. Release drops the
 * Animator, after which every action returns without effect.
 */
using UnityEngine;

public class CreatureMacanimAnimator : ACreatureAnimatorBase
{
    #region static param name
    /// <summary>
    /// Names must match the parameters declared in the Animator controller exactly; ContainParam
    /// compares them as case-sensitive strings.
    /// </summary>
    public const string PARAM_NAME_SPEED_V = "moveSpeedV";
    public const string PARAM_NAME_SPEED_H = "moveSpeedH";
    public const string PARAM_NAME_IS_MOVING = "isMoving";
    public const string PARAM_NAME_DEAD = "dead";
    public const string PARAM_NAME_DEAD_TYPE = "deadType";
    public const string PARAM_NAME_HIT = "isHit";
    public const string PARAM_NAME_HIT_TYPE = "hitType";
    public const string PARAM_NAME_ATK = "atk";
    public const string PARAM_NAME_ACTION = "curCastAction";
    public const string PARAM_NAME_ENTER_COMBAT = "enterCombat";
    public const string PARAM_NAME_LEAVE_COMBAT = "leaveCombat";
    public const string PARAM_NAME_KNOCK_DOWN = "knockDown";
    //notice
    public const string PARAM_NAME_SKILL_NOTICE = "xuLi";
    //talk
    public const string PARAM_NAME_TALK = "talk";
    //bip reset
    public const string PARAM_NAME_RESET = "reset";
    //herb npc
    public const string PARAM_NAME_SEARCH = "search";
    //ore npc
    public const string PARAM_NAME_COLLECT = "caiJi";
    public const string PARAM_NAME_GIVEEXP = "chuanGong";
    public const string PARAM_NAME_YANWU = "YanWu";

    public const string PARAM_NAME_WAKUANG = "waKuang";
    //dance
    public const string PARAM_NAME_DANCE = "dance";
    //ride 
    public const string PARAM_NAME_RIDE_TYPE = "rideType";

    public const string PARAM_NAME_BAITANG = "BaiTang";
    public const string PARMA_NAME_JUMPDOWN = "jumpDown";
    public const string PARAM_NAME_FALLDOWN = "fallDown";
    public const string PARMA_NAME_REST = "rest";//npc挂机坐姿

    public const string PARAM_NAME_ACTION_IDLE_DO = "idleActionDo";
    public const string PARAM_NAME_ACTION_IDLE_DO_1 = "idleActionDo1";
    public const string PARAM_NAME_ACTION_IDLE_UNDO = "idleActionUndo";
    public const string PARAM_NAME_ACTION_IDLE_TYPE = "idleActionType";

    #endregion

    /// <summary>
    /// Hashes of the names above, filled by Init; they stay 0 until then.
    /// </summary>
    protected int mParamHashBoolIsMoving = 0;

    protected int mParamHashFloatSpeedV = 0;

    protected int mParamHashFloatSpeedH = 0;

    protected int mParamHashDead = 0;

    protected int mParamHashDeadType = 0;

    protected int mParamHashHit = 0;

    protected int mParamHashAtk = 0;

    protected int mParamHashAction = 0;

    protected int mParamHashEnterCombat = 0;

    protected int mParamHashLeaveCombat = 0;

    protected int mParamHashHitType = 0;

    protected int mParamHashKnockDown = 0;

    protected int mParamHashSkillNotice = 0;

    protected int mParamHashTalk = 0;

    protected int mParamHashReset = 0;

    protected int mParamHashSearch = 0;

    protected int mParamHashCollect = 0;

    protected int mParamHashWakuang = 0;

    protected int mParamHashGiveExp = 0;
    protected int mParamHashYanWu = 0;

    protected int mParamHashDance = 0;

    protected int mParamHashRideType = 0;

    protected int mParamHashBaiTang = 0;

    protected int mParamHashJumpDown = 0;

    protected int mParamHashFallDown = 0;

    protected int mParamHashRest = 0;

    protected int mParamHashActionIdleDo = 0;

    protected int mParamHashActionIdleDo1 = 0;

    protected int mParamHashActionIdleUndo = 0;

    protected int mParamHashActionIdleType = 0;

    /// <summary>
    /// Set by Init from the bip and cleared by Release; every action method checks it for null
    /// first.
    /// </summary>
    public Animator unityMacanimAnimator;
    /// <summary>
    /// True when the controller declares atk as a trigger; otherwise atk is treated as a bool that
    /// stays set until cleared.
    /// </summary>
    protected bool mParamAtkIsTrigger;
    /// <summary>
    /// Capability flags set in Init from ContainParam; false when the controller lacks the
    /// parameter or when Init ran while the bip was inactive.
    /// </summary>
    bool canNotice;
    bool canSearch;
    bool canCollect;
    bool canGiveExp;
    bool canYanWu;
    bool canWaKuang;
    bool canRide;
    bool canBaiTang;
    bool canRest;
    bool canFallDown;
    bool canIdleDo;
    bool canIdleUnDo;
    /// <summary>
    /// Cached copy of the controller's parameter list; reset in Init and filled lazily by
    /// MacanimAnimatorParam.
    /// </summary>
    AnimatorControllerParameter[] macanimAnimatorParam = null;
    #region implement
    public override float AnimSpeed
    {
        get
        {
            if (unityMacanimAnimator != null)
            {
                return unityMacanimAnimator.speed;
            }
            // Without an Animator the getter reports 1, not the stored mAnimSpeed.
            return 1;
        }
        set
        {
            mAnimSpeed = value;
            if (unityMacanimAnimator != null)
            {
                unityMacanimAnimator.speed = value;
            }
        }
    }

    public override void Init(GameObject bipGo)
    {
        base.Init(bipGo);
        // Clearing the cache makes the probes below read this bip's parameters rather than a
        // previous bip's.
        macanimAnimatorParam = null;
        //if index 0 and bip is macanim type
        unityMacanimAnimator = bipGo.GetComponent<Animator>();

        mParamHashBoolIsMoving = Animator.StringToHash(PARAM_NAME_IS_MOVING);
        mParamHashFloatSpeedV = Animator.StringToHash(PARAM_NAME_SPEED_V);
        mParamHashFloatSpeedH = Animator.StringToHash(PARAM_NAME_SPEED_H);
        mParamHashDead = Animator.StringToHash(PARAM_NAME_DEAD);
        mParamHashDeadType = Animator.StringToHash(PARAM_NAME_DEAD_TYPE);
        mParamHashHit = Animator.StringToHash(PARAM_NAME_HIT);
        mParamHashHitType = Animator.StringToHash(PARAM_NAME_HIT_TYPE);
        mParamHashAtk = Animator.StringToHash(PARAM_NAME_ATK);
        mParamHashAction = Animator.StringToHash(PARAM_NAME_ACTION);
        mParamHashEnterCombat = Animator.StringToHash(PARAM_NAME_ENTER_COMBAT);
        mParamHashLeaveCombat = Animator.StringToHash(PARAM_NAME_LEAVE_COMBAT);
        mParamHashKnockDown = Animator.StringToHash(PARAM_NAME_KNOCK_DOWN);
        mParamHashSkillNotice = Animator.StringToHash(PARAM_NAME_SKILL_NOTICE);
        mParamHashTalk = Animator.StringToHash(PARAM_NAME_TALK);
        mParamHashReset = Animator.StringToHash(PARAM_NAME_RESET);
        mParamHashSearch = Animator.StringToHash(PARAM_NAME_SEARCH);
        mParamHashCollect = Animator.StringToHash(PARAM_NAME_COLLECT);
        mParamHashWakuang = Animator.StringToHash(PARAM_NAME_WAKUANG);
        mParamHashGiveExp = Animator.StringToHash(PARAM_NAME_GIVEEXP);
        mParamHashYanWu = Animator.StringToHash(PARAM_NAME_YANWU);
        mParamHashDance = Animator.StringToHash(PARAM_NAME_DANCE);
        mParamHashRideType = Animator.StringToHash(PARAM_NAME_RIDE_TYPE);
        mParamHashBaiTang = Animator.StringToHash(PARAM_NAME_BAITANG);
        mParamHashJumpDown = Animator.StringToHash(PARMA_NAME_JUMPDOWN);
        mParamHashFallDown = Animator.StringToHash(PARAM_NAME_FALLDOWN);
        mParamHashRest = Animator.StringToHash(PARMA_NAME_REST);
        mParamHashActionIdleDo = Animator.StringToHash(PARAM_NAME_ACTION_IDLE_DO);
        mParamHashActionIdleDo1 = Animator.StringToHash(PARAM_NAME_ACTION_IDLE_DO_1);
        mParamHashActionIdleUndo = Animator.StringToHash(PARAM_NAME_ACTION_IDLE_UNDO);
        mParamHashActionIdleType = Animator.StringToHash(PARAM_NAME_ACTION_IDLE_TYPE);

        // If the bip is inactive in the hierarchy when Init runs, the parameter list reads as
        // null, so every flag here and mParamAtkIsTrigger end up false and are not probed again.
        canSearch = ContainParam(PARAM_NAME_SEARCH);
        canNotice = ContainParam(PARAM_NAME_SKILL_NOTICE);
        canCollect = ContainParam(PARAM_NAME_COLLECT);
        canGiveExp = ContainParam(PARAM_NAME_GIVEEXP);
        canYanWu = ContainParam(PARAM_NAME_YANWU);
        canWaKuang = ContainParam(PARAM_NAME_WAKUANG);
        canRide = ContainParam(PARAM_NAME_RIDE_TYPE);
        canBaiTang = ContainParam(PARAM_NAME_BAITANG);
        canRest = ContainParam(PARMA_NAME_REST);
        canFallDown = ContainParam(PARAM_NAME_FALLDOWN);
        canIdleDo = ContainParam(PARAM_NAME_ACTION_IDLE_DO_1);
        canIdleUnDo = ContainParam(PARAM_NAME_ACTION_IDLE_UNDO);

        // Decides how PlayAction, StopAction, TriggerAction and IsInAtkAction treat atk; a
        // controller without an atk parameter also yields false, meaning bool handling.
        mParamAtkIsTrigger = GetParamType(PARAM_NAME_ATK, AnimatorControllerParameterType.Trigger);
    }

    public override void Release()
    {
        base.Release();

        //if index 0 and bip is macanim type
        unityMacanimAnimator = null;
    }

    public override void Pause()
    {
        if (unityMacanimAnimator != null)
        {
            unityMacanimAnimator.speed = 0f;
        }
    }

    public override void Resume()
    {
        if (unityMacanimAnimator != null)
        {
            // Resume restores speed 1, not the value last given to AnimSpeed.
            unityMacanimAnimator.speed = 1f;
        }
    }

    public override void AnimStop()
    {
        if (unityMacanimAnimator != null)
        {
            unityMacanimAnimator.StopPlayback();
        }
    }

    public override void CrossFade(int key)
    {
        if (unityMacanimAnimator != null)
        {
            // The int overload treats key as a state name hash, not a logic id as in the legacy
            // animator; the zero transition duration makes the switch immediate.
            unityMacanimAnimator.CrossFade(key, 0);
        }
    }

    public override void CrossFade(string name)
    {
        if (unityMacanimAnimator != null)
        {
            unityMacanimAnimator.CrossFade(name, 0);
        }
    }

    public override string GetCurClip()
    {
        if (unityMacanimAnimator != null)
        {
            // Reads layer 0 only and returns the last entry, which for a blended state is just one
            // of the clips being mixed.
            AnimatorClipInfo[] animClipInfos = unityMacanimAnimator.GetCurrentAnimatorClipInfo(0);
            if (animClipInfos != null && animClipInfos.Length > 0)
            {
                return animClipInfos[animClipInfos.Length-1].clip.name;
            }
        }
        return string.Empty;
    }

    public override void Idle()
    {
        if (unityMacanimAnimator != null)
        {
            // Only clears the dead parameter; no other transition is fired.
            unityMacanimAnimator.SetBool(mParamHashDead, false);
        }
    }

    public override void BeginMove()
    {
        if (unityMacanimAnimator != null)
        {
            unityMacanimAnimator.SetBool(mParamHashBoolIsMoving, true);   
            // When the controller has a second layer, it is blended in at half weight while
            // moving; EndMove sets it back to 0.
            if(unityMacanimAnimator.layerCount>1)
            unityMacanimAnimator.SetLayerWeight(1,0.5f);  
        }
    }

    public override void EndMove()
    {
        if (unityMacanimAnimator != null)
        {
            unityMacanimAnimator.SetBool(mParamHashBoolIsMoving, false);
            if (unityMacanimAnimator.layerCount > 1)
            unityMacanimAnimator.SetLayerWeight(1, 0f);
        }
    }

    public override void OnRide(int rideType)
    {
        if (unityMacanimAnimator != null)
        {
            // With a rideType parameter the type is scaled by a tenth, for example rideType 3
            // gives 0.3. Without that parameter, layer 2 is weighted fully in instead, and UnRide
            // weights it back out.
            if (canRide)
                unityMacanimAnimator.SetFloat(mParamHashRideType, rideType*1f/10);
            else
                unityMacanimAnimator.SetLayerWeight(2, 1f);
        }
    }

    public override void UnRide()
    {
        if (unityMacanimAnimator != null)
        {
            if (canRide)
                unityMacanimAnimator.SetFloat(mParamHashRideType, 0);
            else
                unityMacanimAnimator.SetLayerWeight(2, 0f);
        }
    }

    public override void Move(float vSpeed, float hSpeed)
    {
        if (unityMacanimAnimator != null)
        {
            unityMacanimAnimator.SetFloat(mParamHashFloatSpeedV, vSpeed);
            unityMacanimAnimator.SetFloat(mParamHashFloatSpeedH, hSpeed);
        }
    }

    public override void Die(int type)
    {
        if (unityMacanimAnimator == null)
        {
            return;
        }
       
        // The death type goes in as a float, for example type 2 becomes 2.0, alongside the dead
        // trigger.
        unityMacanimAnimator.SetFloat(mParamHashDeadType, (float)type);
        unityMacanimAnimator.SetTrigger(mParamHashDead);
    }

    public override void BeHit(int type)
    {
        if (unityMacanimAnimator != null)
        {
            // The hit type argument is ignored; only the isHit trigger is set.
            unityMacanimAnimator.SetTrigger(mParamHashHit);
        }
    }

    public override void KnockDown()
    {
        if (unityMacanimAnimator != null)
        {
            unityMacanimAnimator.SetTrigger(mParamHashKnockDown);
        }
    }

    public override void DrawWeapon()
    {
        if (unityMacanimAnimator != null)
        {
            // The draw and holster actions fire separate enterCombat and leaveCombat triggers;
            // neither checks that the controller declares them.
            unityMacanimAnimator.SetTrigger(mParamHashEnterCombat);
        }
    }

    public override void HolsterWeapon()
    {
        if (unityMacanimAnimator != null)
        {
            unityMacanimAnimator.SetTrigger(mParamHashLeaveCombat);
        }
    }

    public override void PlayAction(int actionId)
    {
        if (unityMacanimAnimator != null)
        {
            // The id stays in curCastAction after atk fires; StopAction and PlayNotice are the
            // methods here that reset it to -1.
            unityMacanimAnimator.SetInteger(mParamHashAction, actionId);

            if (mParamAtkIsTrigger)
            {
                unityMacanimAnimator.SetTrigger(mParamHashAtk);
            }
            else
            {
                // As a bool, atk stays true until StopAction or TriggerAction(false) clears it.
                unityMacanimAnimator.SetBool(mParamHashAtk, true);
            }
        }
    }

    public override void PlayActionWithStr(string pStr, int type, int value)
    {
        if (unityMacanimAnimator != null)
        {
            // Takes a raw parameter name, checked against the controller's list on every call.
            // Type 0 sets a bool, true only for value 1; type 1 fires a trigger; any other type
            // does nothing.
            if (ContainParam(pStr))
            {
                if (type == 0)
                {
                    unityMacanimAnimator.SetBool(pStr, value == 1);
                }
                else if (type == 1)
                {
                    unityMacanimAnimator.SetTrigger(pStr);
                }
            }
        }
    }

    public override bool IsInAtkAction()
    {
        if (unityMacanimAnimator != null)
        {
            if (mParamAtkIsTrigger)
            {
                // A trigger resets itself once consumed, so there is no lasting state to read, and
                // this reports false.
                return false;
            }
            return unityMacanimAnimator.GetBool(mParamHashAtk);
        }
        return false;
    }

    public override void StopAction(int id)
    {
        if (unityMacanimAnimator != null)
        {
            // Clears the action only if it is still the one named. For example, after
            // PlayAction(5), StopAction(7) logs a warning and leaves 5 in place, while
            // StopAction(5) sets it to -1.
            if (unityMacanimAnimator.GetInteger(mParamHashAction) == id)
            {
                unityMacanimAnimator.SetInteger(mParamHashAction, -1);
                if (!mParamAtkIsTrigger)
                {
                    unityMacanimAnimator.SetBool(mParamHashAtk, false);
                }
            }
            else
            {
                Debug.LogWarning("action do not match!");
            }
        }
    }

    public override void TriggerAction(bool active)
    {
        if (unityMacanimAnimator != null)
        {
            // A trigger cannot be held on or off, so nothing is written when atk is a trigger.
            if (mParamAtkIsTrigger)
            {

            }
            else
            {
                unityMacanimAnimator.SetBool(mParamHashAtk, active);
            }
        }
    }

    public override void PlayNotice()
    {
        if (unityMacanimAnimator != null && canNotice)
        {
            unityMacanimAnimator.SetTrigger(mParamHashSkillNotice);
            //after show notice clear skill action state
            unityMacanimAnimator.SetInteger(mParamHashAction, -1);
        }
    }

    public override void Talk()
    {
        if (unityMacanimAnimator != null)
        {
            unityMacanimAnimator.SetTrigger(mParamHashTalk);
        }
    }

    public override void Reset()
    {
        if (unityMacanimAnimator != null)
        {
            unityMacanimAnimator.SetTrigger(mParamHashReset);
        }
    }

    public override void Search(bool playOrStop)
    {
        if (unityMacanimAnimator != null && canSearch)
        {
            unityMacanimAnimator.SetBool(mParamHashSearch, playOrStop);
        }
    }

    public override void Collect(bool playOrStop)
    {
        if (unityMacanimAnimator != null && canCollect)
        {
            unityMacanimAnimator.SetBool(mParamHashCollect, playOrStop);
        }
    }

    public override void Wakuang(bool playOrStop)
    {
        if (unityMacanimAnimator != null && canWaKuang)
        {
            unityMacanimAnimator.SetBool(mParamHashWakuang, playOrStop);
        }
    }

    public override void GiveExp(bool playOrStop, bool bGiveExp1)
    {
        if (unityMacanimAnimator != null)
        {
            // Starting sets one of two bools, chuanGong when bGiveExp1 is true and YanWu
            // otherwise; stopping clears both, each only if the controller has it.
            if(playOrStop)
            {
                if(bGiveExp1)
                {
                    if(canGiveExp)
                        unityMacanimAnimator.SetBool(mParamHashGiveExp, true);
                }
                else
                {
                    if(canYanWu)
                        unityMacanimAnimator.SetBool(mParamHashYanWu, true);
                }
            }
            else
            {
                if (canGiveExp)
                    unityMacanimAnimator.SetBool(mParamHashGiveExp, false);
                if (canYanWu)
                    unityMacanimAnimator.SetBool(mParamHashYanWu, false);
            }
        }
    }

    public override void BaiTang()
    {
        if (unityMacanimAnimator != null && canBaiTang)
        {
            unityMacanimAnimator.SetTrigger(mParamHashBaiTang);
        }
    }

    public override void JumpDown(bool bReset)
    {
        if (unityMacanimAnimator != null)
        {
            // A pending fallDown is always cancelled, and bReset then cancels a pending jumpDown
            // instead of firing it. After any JumpDown or FallDown call, at most one of the two
            // triggers is queued.
            unityMacanimAnimator.ResetTrigger(mParamHashFallDown);

            if (bReset == true)
            {
                unityMacanimAnimator.ResetTrigger(mParamHashJumpDown);
            }
            else
            {
                unityMacanimAnimator.SetTrigger(mParamHashJumpDown);
            }
        }
    }

    public override void FallDown()
    {
        if (unityMacanimAnimator != null && canFallDown)
        {
            // Cancels a queued jumpDown first so it does not also fire alongside fallDown.
            unityMacanimAnimator.ResetTrigger(mParamHashJumpDown);
            unityMacanimAnimator.SetTrigger(mParamHashFallDown);
        }
    }

    public override void Rest()
    {
        if (unityMacanimAnimator != null && canRest)
        {
            unityMacanimAnimator.SetTrigger(mParamHashRest);
        }
    }

    public override void Dance()
    {
        if (unityMacanimAnimator != null)
        {
            // Dance is only ever set true; no method in this class clears it.
            unityMacanimAnimator.SetBool(mParamHashDance, true);
        }
    }

    public override void IdleActionDo(int type)
    {
        if (unityMacanimAnimator != null && canIdleDo)
        {
            // The type is scaled by a tenth, for example type 4 gives 0.4, and the idleActionDo1
            // trigger fires; the gate also checks idleActionDo1, not idleActionDo.
            unityMacanimAnimator.SetFloat(mParamHashActionIdleType,type/10f);
            unityMacanimAnimator.SetTrigger(mParamHashActionIdleDo1);
        }
    }

    public override void IdleActionUndo()
    {
        if (unityMacanimAnimator != null && canIdleUnDo)
        {
            unityMacanimAnimator.SetTrigger(mParamHashActionIdleUndo);
        }
    }

    #endregion



    AnimatorControllerParameter[] MacanimAnimatorParam
    {
        get
        {
            // Filled on first use and then kept. While the animator's object is inactive in the
            // hierarchy, it returns null without caching, so a later call tries again. Callers
            // must check unityMacanimAnimator for null first, since it is dereferenced here.
            if (macanimAnimatorParam == null)
            {
                if (!unityMacanimAnimator.gameObject.activeInHierarchy)
                {
                    return null;
                }
                macanimAnimatorParam = unityMacanimAnimator.parameters;
            }
            return macanimAnimatorParam;
        }
    }


    bool ContainParam(string param)
    {
        if (unityMacanimAnimator == null)
        {
            return false;
        }
        if (unityMacanimAnimator.runtimeAnimatorController == null)
        {
            return false;
        }
        if (MacanimAnimatorParam == null)
        {
            return false;
        }
        // Linear scan by exact name; PlayActionWithStr runs it on every call.
        for (int i = 0; i < MacanimAnimatorParam.Length; i++)
        {
            if (MacanimAnimatorParam[i].name == param)
            {
                return true;
            }
        }
        return false;
    }

    bool GetParamType(string param, AnimatorControllerParameterType pType)
    {
        if (unityMacanimAnimator == null)
        {
            return false;
        }
        if (unityMacanimAnimator.runtimeAnimatorController == null)
        {
            return false;
        }
        if (MacanimAnimatorParam == null)
        {
            return false;
        }
        for (int i = 0; i < MacanimAnimatorParam.Length; i++)
        {
            // The first parameter with the name decides: true only if its type matches, and false
            // for a missing name or a different type.
            if (MacanimAnimatorParam[i].name == param)
            {
                return MacanimAnimatorParam[i].type == pType;
            }
        }
        return false;
    }
}
