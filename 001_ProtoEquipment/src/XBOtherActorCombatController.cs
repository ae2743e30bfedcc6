/*
 * Combat controller for other actors, driven by received skill data. UseSkill with an
 * XBSkillUseData interrupts a cast still before FiredOrHit, applies any still-queued skill's
 * results at once, then queues the new skill for the base Update to cast. UseSkill with an id does
 * nothing.
 */
using UnityEngine;

public class XBOtherActorCombatController : XBCombatController
{
    public override void UseSkill(int id)
    {
    }

    public override void UseSkill(XBSkillUseData skill)
    {
        if(mCastingSkill != null && mCastingSkill.SkillState < XBCastingSkillBase.XBSkillState.FiredOrHit)
        {
            // 打断上一个技能
            mCastingSkill.OnSkillInterupt();
            ownerCharacter.CharacterView.CrossFade("CombatBreath");
            // 这个技能不可移动时，直接停下来
            if (!skill.skillInfo.canMove)
            {
                ownerCharacter.StopMove();
            }
        }

        // 执行当前技能的结果
        if (mCurSkill != null)
        {
            ExecuteSkillResult(mCurSkill);
        }

        mCurSkill = skill;
    }

    private void ExecuteSkillResult(XBSkillUseData skill)
    {
        if (skill.skillResult == null)
        {
            return;
        }

        foreach (var info in skill.skillResult.resultList)
        {
            XBActorCharacter actor = XBCharacterManager.GetInstance().GetValidActor(info.roleType, info.roleId);
            if (actor == null)
            {
                // 目标不在，说明命中了，而客户端播放动画慢了目标就消失了
                continue;
            }

            // Each hit is applied with a fresh default XBSkillInfo and the RoleCharacter instance
            // as attacker.
            XBSkillInfo defaultInfo = new XBSkillInfo();
            actor.BeHit(RoleCharacter.GetInstance(), info, defaultInfo);
            // Buffs are added only to targets still alive after the hit.
            if (!actor.IsDead)
            {
                foreach (var buff in info.buffList)
                {
                    XBCastingSkillBase.AddSkillBuff(actor, buff);
                }
            }
        }
    }

    protected override void ExecuteSkill(XBSkillInfo skill, XBSkillResult result, XBActorCharacter skillTarget, System.Collections.Hashtable skillArgs = null)
    {
        base.ExecuteSkill(skill, result, skillTarget, skillArgs);

        // 瞬移技能也要停止移动
        if (skill.actionType == SKILL_ACTION_TYPE.TRANSFORM || skill.actionType == SKILL_ACTION_TYPE.SHIFT)
        {
            ownerCharacter.StopMove();
        }
    }
}
