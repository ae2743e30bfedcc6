/*
 * Dashes the caster to a walkable point found in Setup, backward for JUMP_BACK, using a Shift
 * external move started in OnMoveStart. FLASH shifts fade the caster out at fire or hit and back
 * in at the trigger attack event, then play the bullet effect once fully visible. PLAIN shifts go
 * straight to PostAttack. Alpha fading runs in Update, and motion finish, exception and interrupt
 * all restore full alpha so the caster is not left transparent. After the dash the role may turn
 * to its locked enemy target.
 */
using Albenor.Commons.Network;
using LormeZa.Move;
using System.Collections;
using UnityEngine;

public class XBShiftSkill : XBCastingSkillBase
{
    /// <summary>
    /// True while Update is fading; a targetAlpha of 0 means fading out, and anything else means
    /// fading in.
    /// </summary>
    private bool alphaFlag;

    private float targetAlpha;

    private float curAlpha;

    private const float upSpeed = 5f;

    private const float downSpeed = 20f;

    private float shiftTimeTotal;

    private Vector3 dir = Vector3.zero;

    private Vector3 targetPos = Vector3.zero;

    public override void Setup(Hashtable args = null)
    {
        base.Setup(args);
        if (this.skillInfo.actionType == SKILL_ACTION_TYPE.TRANSFORM)
        {
            // TRANSFORM skills first turn toward the manual move direction, if there is one, so
            // the dash follows that input.
            if (!this.caster.MoveController.ManualDir.Equals(Vector3.zero))
            {
                this.caster.FaceTo(this.caster.GetTransform.position + this.caster.MoveController.ManualDir);
            }
        }
        this.dir = this.caster.GetTransform.forward;
        this.dir.y = 0f;
        if (this.skillInfo.shiftType == SKILL_SHIFT_TYPE.JUMP_BACK)
        {
            // JUMP_BACK reverses the flattened forward so the dash goes backward.
            this.dir = -this.dir;
        }
        this.dir.Normalize();
        this.targetPos = this.caster.GetTransform.position;
        this.AdjustTargetPosition();
    }

    protected override void OnMoveStart()
    {
        this.caster.StopExternMove();
        if (!this.IsRoleCastingSkill)
        {
            // Other casters take X and Z from the server result at their current height, passed
            // through RaycastPosition.
            this.targetPos = new Vector3((float)this.mSkillResult.shiftPosX, this.caster.GetTransform.position.y, (float)this.mSkillResult.shiftPosZ);
            this.targetPos = MoveUtils.RaycastPosition(this.targetPos, this.targetPos.y);
        }
        this.caster.FaceTo(this.targetPos);
        Hashtable ht = new Hashtable();
        ht.Add("targetPos", this.targetPos);
        ht.Add("totalTime", this.skillInfo.shiftTime);
        ht.Add("speed", this.skillInfo.shiftSpeed);
        this.caster.StartExternMove(ExternalMoveType.Shift, ht, false);
        // The external move is started before the base move-start step runs.
        base.OnMoveStart();
    }

    /// <summary>
    /// Steps 0.5 units along dir, probing each point through RaycastPosition from 5 above. It stops
    /// at the first unwalkable point, or one whose height differs by more than 0.8 from the last
    /// accepted point. Once a step passes the full distance shiftSpeed * shiftTime / 1000, the
    /// exact end point is tried and taken if walkable, with no height check. Example: speed 6 and
    /// time 500 give 3; samples 0.5 to 3.0 are tested, then 3.5 tests the end at 3. A 1.0 rise at
    /// 1.5 leaves the target at 1.0.
    /// </summary>
    private void AdjustTargetPosition()
    {
        bool flag = true;
        float num = (float)this.skillInfo.shiftSpeed * (float)this.skillInfo.shiftTime / 1000f;
        float num2 = 0f;
        while (flag)
        {
            num2 += 0.5f;
            if (num2 > num)
            {
                flag = false;
                Vector3 vector = num * this.dir;
                vector += this.caster.GetTransform.position;
                Vector3 pos = MoveUtils.RaycastPosition(vector, vector.y + 5f);
                if (MoveUtils.IsPosWalkable(pos))
                {
                    this.targetPos = pos;
                }
            }
            else
            {
                Vector3 vector = num2 * this.dir;
                vector += this.caster.GetTransform.position;
                Vector3 vector2 = MoveUtils.RaycastPosition(vector, vector.y + 5f);
                // Comparing with the previous accepted point lets gentle slopes pass step by step
                // but stops at steep rises or drops.
                if (!MoveUtils.IsPosWalkable(vector2) || Mathf.Abs(vector2.y - this.targetPos.y) > 0.8f)
                {
                    flag = false;
                }
                else
                {
                    this.targetPos = vector2;
                }
            }
        }
        this.targetPos = MoveUtils.RaycastPosition(this.targetPos, this.targetPos.y);
    }

    protected override void SendSkillMessage()
    {
        Notification notification = GameServerHelper.GetInstance().GetMessage(300);
        ProtoSkill.C0300_SkillApplyReqMessage protoSkill = new ProtoSkill.C0300_SkillApplyReqMessage();
        // Enemy-targeting skills send their target only if it is an enemy; other skills send it
        // only for character types 0, 1 or 2. Otherwise id and type go as 0.
        if (this.skillInfo != null && this.skillInfo.targetType == TARGET_TYPE.TARGET_TYPE_ENEMY)
        {
            if (this.target != null && this.target.Relation == ACTOR_RELATION.ACTOR_RELATION_ENEMY)
            {
                protoSkill.targetRoleId = int.Parse(this.target.CharacterId);
                protoSkill.targetRoleType = this.target.CharacterType;
            }
            else
            {
                protoSkill.targetRoleId = 0;
                protoSkill.targetRoleType = 0;
            }
        }
        else
        {
            if (this.target != null && (this.target.CharacterType == 1 || this.target.CharacterType == 0 || this.target.CharacterType == 2))
            {
                protoSkill.targetRoleId = int.Parse(this.target.CharacterId);
                protoSkill.targetRoleType = this.target.CharacterType;
            }
            else
            {
                protoSkill.targetRoleId = 0;
                protoSkill.targetRoleType = 0;
            }
        }
        protoSkill.skillId = this.skillInfo.id;
        protoSkill.skillUID = this.UID;
        protoSkill.mapX = (float)this.targetPos.x;
        protoSkill.mapZ = (float)this.targetPos.z;
        protoSkill.mapDir = this.caster.ActorModel.transform.Dir;
        ProtobufMessageExtensions.SetData<ProtoSkill.C0300_SkillApplyReqMessage>((IMessage)notification, protoSkill);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public override void HandleException()
    {
        base.HandleException();
        this.alphaFlag = false;
        this.caster.SetAlpha(1f);
    }

    protected override void OnFiredOrHit()
    {
        base.OnFiredOrHit();
        if (this.skillInfo.shiftType == SKILL_SHIFT_TYPE.FLASH)
        {
            // FLASH starts fading out at fire or hit: at 20 per second, alpha goes from 1 to 0 in
            // 0.05 seconds.
            this.alphaFlag = true;
            this.targetAlpha = 0f;
            this.curAlpha = 1f;
            this.SetState(XBCastingSkillBase.XBSkillState.FiredOrHit);
            return;
        }
        if (this.skillInfo.shiftType == SKILL_SHIFT_TYPE.PLAIN)
        {
            // PLAIN shifts skip straight to PostAttack.
            this.SetState(XBCastingSkillBase.XBSkillState.PostAttack);
        }
    }

    protected override void HandleSkillTriggerAttackEvent()
    {
        base.HandleSkillTriggerAttackEvent();
        if (this.skillInfo.shiftType == SKILL_SHIFT_TYPE.FLASH)
        {
            // The fade-in at 5 per second takes 0.2 seconds to go from 0 to 1.
            this.SetState(XBCastingSkillBase.XBSkillState.PostAttack);
            this.alphaFlag = true;
            this.targetAlpha = 1f;
            this.curAlpha = 0f;
        }
    }

    protected override void OnMotionFinished()
    {
        base.OnMotionFinished();
        this.alphaFlag = false;
        this.caster.SetAlpha(1f);
        // Applies only to the role in a CopyLogic scene after a moving shift, with no manual
        // movement and a locked enemy target: it turns to the target and rotates the camera by
        // 360.
        if (this.caster is RoleCharacter && this.skillInfo.shiftSpeed > 0 && SteinSceneManager.GetInstance().sceneType == SceneType.CopyLogic && !RoleCharacter.GetInstance().MoveController.IsManualMoving && RoleCharacter.GetInstance().Target != null && RoleCharacter.GetInstance().IsTargetLock && RoleCharacter.GetInstance().Target.Relation == ACTOR_RELATION.ACTOR_RELATION_ENEMY)
        {
            this.caster.FaceTo(RoleCharacter.GetInstance().Target.ViewTrans.position);
            SteinSceneCamManager.GetInstance().AutoRotateCamera(360f);
        }
    }

    public override void Update()
    {
        base.Update();
        if (this.alphaFlag)
        {
            // The direction is read from targetAlpha, and the fade-out branch returns after
            // setting alpha.
            if (this.targetAlpha == 0f)
            {
                this.curAlpha -= 20f * Time.deltaTime;
                if ((double)this.curAlpha <= 0.0)
                {
                    this.curAlpha = 0f;
                    this.alphaFlag = false;
                }
                this.caster.SetAlpha(this.curAlpha);
                return;
            }
            this.curAlpha += 5f * Time.deltaTime;
            if (this.curAlpha >= 1f)
            {
                this.curAlpha = 1f;
                this.alphaFlag = false;
                // The bullet effect plays once the caster is fully visible again, if the caster is
                // shown and effects are allowed; the role's own cast ignores the big-effect limit.
                if (this.caster.ActorModel.ShowCharacterFlag && this.CanShowEffect())
                {
                    if (FXManager.GetInstance().CanAddBigEffect() || this.caster is RoleCharacter)
                    {
                        FXBase fXBase = FXManager.GetInstance().StartFX(FXType.Common, this.skillInfo.bulletFxRes, this.caster, null, 9, default(UnityEngine.Vector3), null, null);
                        if (fXBase != null)
                        {
                            // The destroy event takes the effect out of effectList.
                            fXBase.EffectViewEvent += new EffectEventDelegate(this.HandleEffectViewEvent);
                            this.effectList.Add(fXBase);
                        }
                    }
                }
            }
            this.caster.SetAlpha(this.curAlpha);
        }
    }

    private void HandleEffectViewEvent(EffectViewEventType eventType, FXBase effect)
    {
        if (eventType == EffectViewEventType.Destroy && this.effectList.Contains(effect))
        {
            this.effectList.Remove(effect);
        }
    }

    protected override void PostResultExecute()
    {
    }

    public override void OnSkillInterupt()
    {
        base.OnSkillInterupt();
        this.caster.SetAlpha(1f);
        this.alphaFlag = false;
        // For skill index 30, a caster that is still moving gets its move animation restarted.
        if (this.skillInfo.index == 30 && this.caster.IsMoving && this.caster.CharacterView != null)
        {
            this.caster.CharacterView.AnimBeginMove();
        }
    }
}
