/*
 * Drives two kinds of jump skill, chosen by shift type. JUMP_UP rises straight up, and every
 * non-FLASH jump comes down with a JumpDown move at fire or hit. FLASH dashes horizontally to a
 * landing point searched out in Setup. Gravity is ignored from motion start until the motion
 * finishes, the state exits, the fall starts, or the skill is interrupted, fails or is disposed.
 * For the local role's cast, the point computed here is the one SendSkillMessage sends; other
 * casters take it from the server's skill result.
 */
using Albenor.Commons.Network;
using LormeZa.Move;
using System.Collections;
using UnityEngine;

public class XBJumpSkill : XBCastingSkillBase
{
    private bool ignoreGravity;

    /// <summary>
    /// Stays zero unless Setup picks a direction; only JUMP_UP and FLASH set it.
    /// </summary>
    private Vector3 dir = Vector3.zero;

    private Vector3 targetPos = Vector3.zero;

    public override void Setup(Hashtable args = null)
    {
        base.Setup(args);
        this.targetPos = this.caster.GetTransform.position;
        if (this.skillInfo.shiftType == SKILL_SHIFT_TYPE.JUMP_UP)
        {
            this.dir = Vector3.up;
            return;
        }
        if (this.skillInfo.shiftType == SKILL_SHIFT_TYPE.FLASH)
        {
            this.dir = this.caster.GetTransform.forward;
            // Flattening and normalizing keeps the dash horizontal with unit length, so the step
            // sizes in AdjustTargetPosition are true distances.
            this.dir.y = 0f;
            this.dir.Normalize();
            this.AdjustTargetPosition();
            return;
        }
    }

    protected override void OnMotionStart()
    {
        base.OnMotionStart();
        this.EnableIgnoreGravity();
        if (this.skillInfo.shiftType == SKILL_SHIFT_TYPE.FLASH)
        {
            if (!this.IsRoleCastingSkill)
            {
                // Other casters take the landing X and Z from the server result at the caster's
                // current height, passed through RaycastPosition.
                this.targetPos = new Vector3((float)this.mSkillResult.shiftPosX, this.caster.GetTransform.position.y, (float)this.mSkillResult.shiftPosZ);
                this.targetPos = MoveUtils.RaycastPosition(this.targetPos, this.targetPos.y);
            }
            Hashtable ht = new Hashtable();
            ht.Add("targetPos", this.targetPos);
            // Unlike JumpOut, the shift time goes in here without being divided by 1000.
            ht.Add("totalTime", this.skillInfo.shiftTime);
            ht.Add("speed", this.skillInfo.shiftSpeed);
            this.caster.StartExternMove(ExternalMoveType.JumpShift, ht, false);
            return;
        }
        if (this.skillInfo.shiftType == SKILL_SHIFT_TYPE.JUMP_UP)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("isUp", true);
            // True when the skill has a cooldown above zero.
            hashtable.Add("First", (double)this.skillInfo.cdTime > 0.0);
            hashtable.Add("totalTime", this.skillInfo.jumpUpTime);
            // Rise height is speed times rise time over 1000: speed 8 and time 250 give 2.
            hashtable.Add("offset", this.skillInfo.shiftSpeed * (float)this.skillInfo.jumpUpTime / 1000f);
            this.caster.StartExternMove(ExternalMoveType.Jump, hashtable, false);
            return;
        }
    }

    /// <summary>
    /// Walks the dash line in 0.05 steps up to shiftSpeed * shiftTime / 1000. It keeps the farthest
    /// sample where flying is allowed, passing over blocked samples rather than stopping at them.
    /// Example: speed 10 and time 300 give 3 units and about 60 samples, with the last clamped to
    /// exactly 3. If no sample is allowed, the caster's position stays the target. A zero or
    /// negative distance tests only the single point at that distance.
    /// </summary>
    private void AdjustTargetPosition()
    {
        Vector3 position = this.caster.GetTransform.position;
        Vector3 a = position;
        float num = (float)this.skillInfo.shiftSpeed * (float)this.skillInfo.shiftTime / 1000f;
        float num2 = 0f;
        Vector3 vector = position;
        do
        {
            num2 += 0.05f;
            if (num2 < num)
            {
                vector = position + num2 * this.dir;
            }
            else
            {
                vector = position + num * this.dir;
            }
            if (MoveUtils.IsPosFlyAble(vector))
            {
                a = vector;
            }
        }
        while (num2 < num);
        a = MoveUtils.RaycastPosition(a, a.y);
        this.targetPos = a;
    }

    protected override void SendSkillMessage()
    {
        Notification notification = GameServerHelper.GetInstance().GetMessage(300);
        ProtoSkill.C0300_SkillApplyReqMessage protoSkill = new ProtoSkill.C0300_SkillApplyReqMessage();
        protoSkill.targetRoleId = int.Parse(this.target.CharacterId);
        protoSkill.targetRoleType = this.target.CharacterType;
        protoSkill.skillId = this.skillInfo.id;
        protoSkill.skillUID = this.UID;
        // Only X and Z go to the server; no height is sent.
        protoSkill.mapX = (float)this.targetPos.x;
        protoSkill.mapZ = (float)this.targetPos.z;
        protoSkill.mapDir = this.caster.ActorModel.transform.Dir;
        ProtobufMessageExtensions.SetData<ProtoSkill.C0300_SkillApplyReqMessage>((IMessage)notification, protoSkill);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    protected override void PostResultExecute()
    {
        if ((int)this.mState >= 4)
        {
            this.SetState(XBCastingSkillBase.XBSkillState.Done);
        }
    }

    protected override void OnFiredOrHit()
    {
        // The base fire or hit step runs only while the state value is below 3.
        if ((int)this.mState < 3)
        {
            base.OnFiredOrHit();
        }
        // Every non-FLASH jump starts coming down here, and so does a skill with a null skillInfo.
        if (this.skillInfo == null || this.skillInfo.shiftType != SKILL_SHIFT_TYPE.FLASH)
        {
            this.JumpDown();
        }
    }

    protected override void HandleSkillTriggerAttackEvent()
    {
        base.HandleSkillTriggerAttackEvent();
    }

    protected override void OnMotionFinished()
    {
        base.OnMotionFinished();
        this.DisableIgnoreGravity();
    }

    protected override void OnMotionUnlocked()
    {
        base.OnMotionUnlocked();
        // Calls the virtual joystick module's shift-skill guide operation when the role's
        // JumpSkillGuideOcc flag is set.
        if (RoleCharacter.GetInstance().JumpSkillGuideOcc)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.OP_ShiftSkillGuide, 2005);
        }
    }

    protected override void OnStateExit()
    {
        base.OnStateExit();
        this.DisableIgnoreGravity();
    }

    private void JumpDown()
    {
        Hashtable hashtable = new Hashtable();
        hashtable.Add("isUp", false);
        hashtable.Add("totalTime", this.skillInfo.jumpDownTime);
        // The fall offset is the main creature view's current local height.
        hashtable.Add("offset", this.caster.CharacterView._mainCreatureView.transform.localPosition.y);
        this.caster.StartExternMove(ExternalMoveType.JumpDown, hashtable, false);
        // Gravity returns as soon as the fall starts, before the motion finishes.
        this.DisableIgnoreGravity();
    }

    public override void OnSkillInterupt()
    {
        base.OnSkillInterupt();
        this.DisableIgnoreGravity();
        // Interrupt and exception share this recovery: release gravity, stop any rise or dash
        // still flying, and start a fall unless one is already under way.
        if (this.caster.ExternalMoveManager.IsInFly)
        {
            this.caster.ExternalMoveManager.StopMoveByType(ExternalMoveType.Jump);
            this.caster.ExternalMoveManager.StopMoveByType(ExternalMoveType.JumpShift);
        }
        if (!this.caster.ExternalMoveManager.isFalling)
        {
            this.JumpDown();
        }
    }

    public override void HandleException()
    {
        base.HandleException();
        this.DisableIgnoreGravity();
        if (this.caster.ExternalMoveManager.IsInFly)
        {
            this.caster.ExternalMoveManager.StopMoveByType(ExternalMoveType.Jump);
            this.caster.ExternalMoveManager.StopMoveByType(ExternalMoveType.JumpShift);
        }
        if (!this.caster.ExternalMoveManager.isFalling)
        {
            this.JumpDown();
        }
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        this.DisableIgnoreGravity();
    }

    private void EnableIgnoreGravity()
    {
        if (this.ignoreGravity)
        {
            return;
        }
        this.ignoreGravity = true;
        MoveUtils.SetIgnoreGravity(true);
    }

    private void DisableIgnoreGravity()
    {
        if (!this.ignoreGravity)
        {
            return;
        }
        this.ignoreGravity = false;
        MoveUtils.SetIgnoreGravity(false);
    }
}
