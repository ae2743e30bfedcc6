/*
 * Plays a list of sub-skills one after another. Setup casts the first, each fire or hit of this
 * skill casts the next, and a motion finish after the last one marks it Done. On Start it
 * registers with the role or general skill manager, and only the role's own cast sends a skill
 * request. With three sub-skills, for example, Setup casts 0, the fire or hit events cast 1 and 2,
 * and the third leaves index at 3.
 */
using Albenor.Commons.Network;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class XBSequenceSkill : XBCastingSkillBase
{
    private int index;

    private XBCombatController combatController;

    private XBCastingSkillBase curCastSkill;

    private XBSkillInfo curSkillData
    {
        get
        {
            // Throws when index is outside subSkillList, so Setup needs at least one sub-skill.
            return this.skillInfo.subSkillList[this.index];
        }
    }

    /// <summary>
    /// Does not call base.Setup; it sets its own UID, state and empty result instead.
    /// </summary>
    public override void Setup(Hashtable args = null)
    {
        if (this.IsRoleCastingSkill)
        {
            this.mUID = XBCastingSkillUIDGenerater.GetUID();
        }
        this.combatController = this.caster.combatController;
        this.SetState(XBCastingSkillBase.XBSkillState.None);
        this.mSkillResult = new XBSkillResult();
        this.mSkillResult.resultList = new List<XBSkillResultItem>();
        this.CastNextSkill();
        this.EnableCameraFollow();
    }

    private void CastNextSkill()
    {
        this.curCastSkill = this.combatController.GetCastSkill(this.curSkillData, this.target);
        // A null from the combat controller skips that step, and the index still advances on the
        // next fire or hit.
        if (this.curCastSkill != null)
        {
            this.curCastSkill.Setup(null);
            this.curCastSkill.Start();
        }
    }

    public override void Start()
    {
        base.Start();
        if (this.IsRoleCastingSkill)
        {
            XBRolePlayerSkillManager.GetInstance().AddSkill(this);
        }
        else
        {
            XBSkillManager.GetInstance().AddSkill(this);
        }
        if (this.IsRoleCastingSkill)
        {
            this.SendSkillMessage();
        }
    }

    protected override void OnMotionStart()
    {
    }

    protected override void OnFiredOrHit()
    {
        this.index++;
        if (this.index >= this.skillInfo.subSkillList.Count)
        {
            return;
        }
        this.CastNextSkill();
    }

    protected override void OnMotionUnlocked()
    {
    }

    protected override void OnMotionFinished()
    {
        if (this.index >= this.skillInfo.subSkillList.Count)
        {
            this.caster.AnimTriggerAction(false);
            this.DisableCameraFollow();
            this.SetState(XBCastingSkillBase.XBSkillState.Done);
        }
    }

    protected override void PostResultExecute()
    {
    }
}
