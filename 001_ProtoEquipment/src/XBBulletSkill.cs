/*
 * Projectile skill: when fired it launches a bullet effect from the caster toward the target, or
 * toward a fake target when there is none. Skill results are held back until that effect reports
 * it has finished playing. When no effect could be started, results are allowed and applied at
 * once. The fake target is released through ObjectPoolManager on Dispose.
 */
using ProtoSkill;
using Albenor.Commons.Network;
using UnityEngine;

public class XBBulletSkill : XBCastingSkillBase
{
    private FXBase fx;
    private XBFakeTarget FakeTarget;
    protected override void OnFiredOrHit()
    {
        FakeTarget = null;
        fx = null;
        if (caster.ActorModel.ShowCharacterFlag && CanShowEffect())
            // 播放飞行道具特效
        {
            // The effect is skipped when FXManager refuses more small effects, unless the caster
            // is a RoleCharacter.
            if (FXManager.GetInstance().CanAddSmallEffect() || caster is RoleCharacter)
            {
                if (null == target && null != caster)
                {
                    FakeTarget = caster.GetActorFakeTarget();
                    fx = FXManager.GetInstance().StartFX(FXType.Common, skillInfo.bulletFxRes, caster, FakeTarget, 9);
                }
                else
                {
                    fx = FXManager.GetInstance().StartFX(FXType.Common, skillInfo.bulletFxRes, caster, target, 9);
                }
                if (null != fx)
                {
                    fx.EffectViewEvent += HandleEffectViewEvent;
                }
            }
        }

        mCurAttackAnimCount++;
        SetState(XBSkillState.FiredOrHit);

        // Without an effect no completion event will arrive, so results are enabled here, and they
        // run now only if the result list has already been set.
        if (null == fx)
        {
            mCanExecuteResult = true;
            if (null != mSkillResultList)
            {
                ExecuteSkillResult();
            }
        }
    }

    // 特效事件处理函数
    private void HandleEffectViewEvent(EffectViewEventType eventType, FXBase effect)
    {
        // Only the play-over event is handled, and the handler unsubscribes so it runs once per
        // effect.
        if (EffectViewEventType.OnEffectPlayOver == eventType)
        {
            effect.EffectViewEvent -= HandleEffectViewEvent;
            if (null == caster || null == caster.ActorModel)
            {
                return;
            }
            //技能打中的产生震动效果
            if (IsRoleCastingSkill)
            {
                EnableShake();
            }

            mCanExecuteResult = true;
            if (null != mSkillResultList && mSkillResultList.Count > 0)
            {
                ExecuteSkillResult();
            }
            else
            {
                // With no results yet, a fake-target bullet still plays the hit effect on the fake
                // target and calls ExecuteSkillResult, while a real target only gets the hit
                // effect.
                if(FakeTarget)
                {
                    // 播放被击特效
                    if (FXManager.GetInstance().CanAddSmallEffect() || (null != caster && caster is RoleCharacter))
                    {
                        FXManager.GetInstance().StartFX(FXType.Common, skillInfo.beHitFxRes, FakeTarget);
                    }
                    ExecuteSkillResult();
                }
                else
                {
                    if (null != target)
                    {
                        // 播放被击特效
                        if (FXManager.GetInstance().CanAddSmallEffect() || (null != caster && caster is RoleCharacter))
                        {
                            FXManager.GetInstance().StartFX(FXType.Common, skillInfo.beHitFxRes, target);
                        }
                    }
                }
            }
        }
    }

    protected override void PostResultExecute()
    {
        // Unlike the shift skills, this finishes only when the state is exactly MotionFinished.
        if (mState == XBSkillState.MotionFinished)
        {
            SetState(XBSkillState.Done);
        }
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        if(FakeTarget != null)
        {
            ObjectPoolManager.DestroyPooled(FakeTarget.gameObject, 1);
        }
    }
}
