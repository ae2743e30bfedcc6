/*
 * Moves the caster along a jump-out path to a destination given in Setup, with gravity ignored
 * from state entry until state exit, interrupt, exception or disposal. The destination is also
 * sent to the server in the skill request. It is published on the "Jump" channel when the role's
 * own cast unlocks or is interrupted. The ignoreGravity flag makes the global gravity switch turn
 * on and off once per skill, however many exit paths run.
 */
using Albenor.Commons.Network;
using LormeZa.Move;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class XBJumpOutSkill : XBCastingSkillBase
{
    /// <summary>
    /// True while this skill holds the global ignore-gravity switch; both toggles check it, so
    /// repeated calls do nothing.
    /// </summary>
    private bool ignoreGravity;

    private Vector3 destination;

    public override void Setup(Hashtable args = null)
    {
        base.Setup(args);
        // Requires args holding a Vector3 under "destination"; a missing entry or another type
        // throws here.
        this.destination = (Vector3)args["destination"];
    }

    protected override void OnStateEnter()
    {
        base.OnStateEnter();
        this.EnableIgnoreGravity();

        Hashtable ht = new Hashtable();
        // Shift time is divided by 1000 for the move, so 600 becomes 0.6.
        ht.Add("totalTime", this.skillInfo.shiftTime / 1000f);
        ht.Add("startPosition", this.caster.GetTransform.position);
        ht.Add("endPosition", this.destination);
        this.caster.StartExternMove(ExternalMoveType.JumpOut, ht, false);
    }

    protected override void SendSkillMessage()
    {
        Notification notification = GameServerHelper.GetInstance().GetMessage(300);
        ProtoSkill.C0300_SkillApplyReqMessage protoSkill = new ProtoSkill.C0300_SkillApplyReqMessage();
        protoSkill.targetRoleId = int.Parse(this.target.CharacterId);
        protoSkill.targetRoleType = this.target.CharacterType;
        protoSkill.skillId = this.skillInfo.id;
        protoSkill.skillUID = this.UID;
        protoSkill.mapX = (float)this.destination.x;
        protoSkill.mapZ = (float)this.destination.z;
        // Height is sent as an int by adding 0.5 and then truncating: y 3.6 gives 4, y 3.4 gives
        // 3.
        protoSkill.mapY = (int)(this.destination.y + 0.5f);
        protoSkill.mapDir = this.caster.ActorModel.transform.Dir;
        ProtobufMessageExtensions.SetData<ProtoSkill.C0300_SkillApplyReqMessage>((IMessage)notification, protoSkill);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    protected override void PostResultExecute()
    {
        // Moves to Done only once the state value has reached 4 or beyond.
        if ((int)this.mState >= 4)
        {
            this.SetState(XBCastingSkillBase.XBSkillState.Done);
        }
    }

    protected override void OnFiredOrHit()
    {
        base.OnFiredOrHit();
    }

    protected override void HandleSkillTriggerAttackEvent()
    {
        base.HandleSkillTriggerAttackEvent();
    }

    protected override void OnStateExit()
    {
        base.OnStateExit();
        this.DisableIgnoreGravity();
    }

    protected override void OnMotionUnlocked()
    {
        base.OnMotionUnlocked();

        if (this.IsRoleCastingSkill)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("destination", this.destination);
            Messenger.Default.Publish<XBSkillMessageArgs>("Jump", new XBSkillMessageArgs(this, XBCastingSkillBase.XBSkillState.Done, dictionary));
        }
    }

    public override void OnSkillInterupt()
    {
        // Publishes the same Done message as a normal unlock, so listeners see the jump end even
        // when it is cut short.
        if (this.IsRoleCastingSkill)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("destination", this.destination);
            Messenger.Default.Publish<XBSkillMessageArgs>("Jump", new XBSkillMessageArgs(this, XBCastingSkillBase.XBSkillState.Done, dictionary));
        }
        base.OnSkillInterupt();
        this.DisableIgnoreGravity();
    }

    public override void HandleException()
    {
        base.HandleException();
        this.DisableIgnoreGravity();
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
