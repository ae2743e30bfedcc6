/*
 * Handles MAINTAIN and Line skills. For an enemy-targeting cast with no target, it borrows a fake
 * target from the caster at motion start. For Line skills it attaches one effect between that fake
 * target and the caster at fire or hit. Both are released when motion unlocks or the skill is
 * disposed. Each frame it interrupts MAINTAIN or Line enemy skills whose real target, or that
 * target's model, has gone, unless a fake target is in use.
 */
using Albenor.Commons.Network;

public class XBMaintainCastingSkill : XBCastingSkillBase
{
    private XBFakeTarget FakeTarget;

    private FXBase fx;

    protected override void OnMotionUnlocked()
    {
        base.OnMotionUnlocked();
        if (this.fx != null)
        {
            FXManager.GetInstance().RemoveEffect(this.fx);
            this.fx = null;
        }
        if (this.FakeTarget != null)
        {
            // Hands the object back to the pool with a delay argument of 1 rather than at once.
            ObjectPoolManager.DestroyPooled(this.FakeTarget.gameObject, 1f);
            this.FakeTarget = null;
        }
    }

    protected override void OnMotionStart()
    {
        base.OnMotionStart();
        this.GoToTarget();
        if (this.skillInfo.targetType == TARGET_TYPE.TARGET_TYPE_ENEMY && this.target == null && this.caster != null)
        {
            this.FakeTarget = this.caster.GetActorFakeTarget(true, false);
        }
    }

    protected override void OnFiredOrHit()
    {
        base.OnFiredOrHit();
        this.GoToTarget();
        // The fx == null check keeps later fire or hit events from stacking more effects.
        if (this.skillInfo.targetType == TARGET_TYPE.TARGET_TYPE_ENEMY && this.FakeTarget != null && this.caster != null && this.fx == null && this.skillInfo.actionType == SKILL_ACTION_TYPE.Line)
        {
            this.fx = FXManager.GetInstance().StartFX(FXType.Common, "20234", this.FakeTarget, this.caster, 9, default(UnityEngine.Vector3), null, null);
        }
    }

    private void GoToTarget()
    {
        // Starts the role's approacher toward its current enemy target only under these
        // conditions: auto-fight is on, the approacher is idle, the skill is a movable MAINTAIN
        // skill aimed at its own side, and the scene is not a fly scene. The Active check keeps
        // repeated calls from restarting it.
        if (this.caster is RoleCharacter && AutoFightManager.GetInst().IsAutoFight && RoleCharacter.GetInstance().RoleCombatController.mTargetSelecter.CurTarget != null && RoleCharacter.GetInstance().RoleCombatController.mTargetSelecter.CurTarget.Relation == ACTOR_RELATION.ACTOR_RELATION_ENEMY && !RoleCharacter.GetInstance().RoleCombatController.approacher.Active && this.skillInfo.canMove && this.skillInfo.actionType == SKILL_ACTION_TYPE.MAINTAIN && this.skillInfo.targetType == TARGET_TYPE.TARGET_TYPE_OWN && SteinSceneManager.GetInstance().sceneType != SceneType.FlyScene)
        {
            RoleCharacter.GetInstance().RoleCombatController.approacher.SetTarget(RoleCharacter.GetInstance().RoleCombatController.mTargetSelecter.CurTarget);
            XBSkillUseData xBSkillUseData = new XBSkillUseData();
            xBSkillUseData.skillInfo = this.skillInfo;
            RoleCharacter.GetInstance().RoleCombatController.approacher.SetSkill(xBSkillUseData);
            RoleCharacter.GetInstance().RoleCombatController.approacher.Start();
        }
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        if (this.fx != null)
        {
            FXManager.GetInstance().RemoveEffect(this.fx);
            this.fx = null;
        }
        if (this.FakeTarget != null)
        {
            ObjectPoolManager.DestroyPooled(this.FakeTarget.gameObject, 1f);
            this.FakeTarget = null;
        }
    }

    protected override void PostResultExecute()
    {
    }

    public override void Update()
    {
        base.Update();
        if (this.skillInfo.actionType == SKILL_ACTION_TYPE.MAINTAIN || this.skillInfo.actionType == SKILL_ACTION_TYPE.Line)
        {
            if (this.skillInfo.targetType == TARGET_TYPE.TARGET_TYPE_ENEMY && this.FakeTarget == null)
            {
                // Fake-target casts skip this check, since they never had a real target.
                if (this.target == null || this.target.ActorModel == null)
                {
                    this.OnSkillInterupt();
                }
            }
        }
    }
}
