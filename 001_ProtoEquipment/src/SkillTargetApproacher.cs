/*
 * Moves an owner character toward a skill target until it is within the skill's maximum distance,
 * then stops and records why. SetSkill and SetTarget must be called before Start, because Start
 * and Update read skillUsage.skillInfo without a null check. Start checks the distance once and
 * may finish at once. Otherwise Update, called while Active, ends the approach when the target is
 * lost or dead, the owner dies, the owner moves manually or the range is reached, and otherwise
 * orders a path move. Removal events from the character manager clear the target between frames.
 */
using UnityEngine;

public class SkillTargetApproacher
{
    public enum ApprochResult
    {
        NONE,
        ReachDest,
        OwnerDead,
        OwnerCancel,
        NullTarget,
        TargetDead
    }

    private XBSkillUseData skillUsage;
    private XBActorCharacter owner;
    private XBActorCharacter target;
    private float mSqrStopDistance = 0;
    private bool mApproching = false;
    private bool mIsDone = false;
    private ApprochResult mResult;

    /// <summary>
    /// The subscription made here keeps this instance in the manager's event list until Release
    /// removes it.
    /// </summary>
    public SkillTargetApproacher(XBActorCharacter owner)
    {
        this.owner = owner;
        SteinCharacterManager.GetInstance().OnCharacterRemove += OnCharacterRemove;
    }

    public void Release()
    {
        owner = null;
        SteinCharacterManager.GetInstance().OnCharacterRemove -= OnCharacterRemove;
    }

    public bool Active
    {
        get
        {
            return mApproching;
        }
    }

    public bool IsDone
    {
        get
        {
            return mIsDone;
        }
    }

    public ApprochResult Result
    {
        get
        {
            return mResult;
        }
    }

    public XBSkillUseData Skill
    {
        get
        {
            return skillUsage;
        }
    }

    public void SetSkill(XBSkillUseData skillUsage)
    {
        this.skillUsage = skillUsage;
    }

    public void SetTarget(XBActorCharacter target)
    {
        this.target = target;
    }

    public void Start()
    {
        mApproching = true;
        mIsDone = false;
        mResult = ApprochResult.NONE;
        // 自动朝向目标
        SteinSceneCamManager.GetInstance().AutoRotateCamera(45f);

        // On an invalid target Start returns with mApproching still true, so the next Update stops
        // and reports TargetDead.
        if (target == null || target.ActorModel == null || target.GetTransform == null)
        {
            // 目标无效，交给 Update 结束
            return;
        }

        var checkResult = this.CheckDist(skillUsage.skillInfo.MinDist, skillUsage.skillInfo.MaxDist);
        if (checkResult == XBRoleCombatController.SKILL_CHECK_RESULT.OK)
        {
            // 朝向目标
            if (target != null && target.GetTransform != null)
            {
                owner.FaceTo(target.GetTransform.position);
            }
            if (owner is RoleCharacter)
            {
                RoleCharacter.GetInstance().SendSyncStopMessage();
            }

            // 距离合适，直接停止
            Stop();
            // Stop leaves mResult untouched, so the result is set right after it. Stop also ends
            // the camera auto-rotation started above.
            mResult = ApprochResult.ReachDest;
            return;
        }
    }

    private XBRoleCombatController.SKILL_CHECK_RESULT CheckDist(float minDist, float maxDist)
    {
        // Squared XZ distance minus the target radius, compared directly with the unsquared
        // MaxDist. MinDist is not used, so anything not beyond MaxDist is OK. Example: 3 units
        // apart with radius 1 gives 9-1=8, which is above a MaxDist of 5, so the result is
        // TOO_FAR.
        float sqrDist = SteinSceneCommon.SqrDistanceXZ(owner.GetTransform, target.GetTransform) - target.ActorModel.Radius;

        if (sqrDist > maxDist)
        {
            return XBRoleCombatController.SKILL_CHECK_RESULT.TOO_FAR;
        }
        return XBRoleCombatController.SKILL_CHECK_RESULT.OK;
    }

    public void Update()
    {
        if (mApproching)
        {
            // Target validity is checked first. A target cleared by OnCharacterRemove lands here
            // and is reported as TargetDead.
            if (target == null || target.ActorModel == null || target.GetTransform == null || target.IsDead)
            {
                // 目标死亡，停止
                Stop();
                mResult = ApprochResult.TargetDead;
                return;
            }

            if (owner.IsDead)
            {
                // 主角死亡，停止
                Stop();
                mResult = ApprochResult.OwnerDead;
                return;
            }

            if (owner.MoveController.IsManualMoving)
            {
                // 主角手动移动了，停止
                Stop();
                mResult = ApprochResult.OwnerCancel;
                return;
            }

            // 距离判断
            var checkResult = this.CheckDist(skillUsage.skillInfo.MinDist, skillUsage.skillInfo.MaxDist);
            if (checkResult == XBRoleCombatController.SKILL_CHECK_RESULT.OK)
            {
                // 合适，停止
                Stop();
                mResult = ApprochResult.ReachDest;
                return;
            }

            // A new move is issued only when no path move is running, aimed at the target's
            // position at that moment, rather than re-pathing every frame.
            if (!owner.MoveController.IsPathMove)
            {
                owner.MoveToPos(target.GetTransform.position);
            }
        }
    }

    public void Stop()
    {
        // Movement is stopped at the target's position while the target is still referenced,
        // before it is cleared below.
        if (target != null && target.GetTransform != null)
        {
            owner.StopMove(target.GetTransform.position);
        }

        mIsDone = true;
        mApproching = false;
        target = null;
        SteinSceneCamManager.GetInstance().StopAutoRotateCamera();
    }

    /// <summary>
    /// Nulls the target when the manager removes that character, so Update stops with TargetDead
    /// instead of using it.
    /// </summary>
    private void OnCharacterRemove(ASteinCharacterBase character)
    {
        if (character == target)
        {
            target = null;
        }
    }
}
