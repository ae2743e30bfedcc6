using System.Collections;
using ProtoSkill;
using LormeZa;
using LormeZa.Move;
using Albenor.Commons.Network;
using UnityEngine;

/// <summary>
/// Dash skill: the caster shifts to the near edge of the target's radius.
/// </summary>
public class XBAssaultSkill : XBCastingSkillBase
{
	private const float offset = 1f;
	private Vector3 dir = Vector3.zero;
	private Vector3 targetPos = Vector3.zero;

    public override void Setup(Hashtable args = null)
    {
        base.Setup(args);

        // dir
        if (target == null)
        {
            targetPos = caster.GetTransform.position;
            dir = caster.GetTransform.rotation.eulerAngles;
        }
        else
        {
            dir = target.GetTransform.position - caster.GetTransform.position;
            dir.y = 0;
            // When the caster is already inside the target's radius, it stays where it is.
            if (dir.magnitude < target.ActorModel.Radius)
            {
                targetPos = caster.GetTransform.position;
            }
            else
            {
                dir = dir.normalized;
                // With the target 10 units away and radius 1, the caster stops 9 units along the
                // line.
                targetPos = target.GetTransform.position - target.ActorModel.Radius * dir;
            }

            AdjustTargetPosition();
        }
    }

	private void AdjustTargetPosition()
    {
		// Casts down from 5 units above the point to find the ground height.
		targetPos = MoveUtils.RaycastPosition(targetPos, targetPos.y + 5);
	}

	protected override void OnMoveStart()
	{
        // Stops any running external move so that it cannot fight the new shift.
        caster.StopExternMove();
        if (false == IsRoleCastingSkill)
        {
            // For other casters, the landing point comes from the server result instead of local
            // targeting.
            targetPos = new Vector3(mSkillResult.shiftPosX, caster.GetTransform.position.y, mSkillResult.shiftPosZ);
            targetPos = MoveUtils.RaycastPosition(targetPos, targetPos.y);
        }

        // totalTime is 2000 ms, so the dash is cut off after 2 seconds.
        var hashTable = new Hashtable
        {
            {"targetPos", targetPos},
            {"totalTime", 2000},
            {"speed", skillInfo.shiftSpeed}
        };

        caster.StartExternMove(ExternalMoveType.Shift, hashTable, false);
		base.OnMoveStart();
	}

	protected override void SendSkillMessage()
    {
        var msg = GameServerHelper.GetInstance().GetMessage(300);
        var data = new ProtoSkill.C0300_SkillApplyReqMessage();
        // For enemy-target skills, a target is sent only if it is really an enemy. Otherwise id 0
        // and type 0 mean no target.
        if (null != skillInfo && skillInfo.targetType == TARGET_TYPE.TARGET_TYPE_ENEMY)
        {
            if (target != null && target.Relation == ACTOR_RELATION.ACTOR_RELATION_ENEMY)
            {
                // int.Parse throws if CharacterId is not numeric.
                data.targetRoleId = int.Parse(target.CharacterId);
                data.targetRoleType = target.CharacterType;
            }
            else
            {
                data.targetRoleId = 0;
                data.targetRoleType = 0;
            }
        }
        else
        {
            if (target != null && (target.CharacterType == XBActorType.Role || target.CharacterType == XBActorType.Monster || target.CharacterType == XBActorType.Robot))
            {
                data.targetRoleId = int.Parse(target.CharacterId);
                data.targetRoleType = target.CharacterType;
            }
            else
            {
                data.targetRoleId = 0;
                data.targetRoleType = 0;
            }
        }
        
        data.skillId = skillInfo.id;
        data.skillUID = UID;
        // The landing point worked out locally is reported to the server.
        data.mapX = targetPos.x;
        data.mapZ = targetPos.z;
        data.mapDir = caster.ActorModel.transform.Dir;
        msg.SetData(data);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    protected override void PostResultExecute()
    {
        // The skill reaches Done only after the result has been executed.
        if (mState >= XBSkillState.PostResultExecuted)
        {
            SetState(XBSkillState.Done);
        }
    }
}
