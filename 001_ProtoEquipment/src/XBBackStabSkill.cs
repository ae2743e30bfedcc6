using ProtoSkill;
using LormeZa;
using LormeZa.Move;
using Albenor.Commons.Network;
using UnityEngine;

/// <summary>
/// Moves the caster behind the target and turns it to face the same way as the target.
/// </summary>
public class XBBackStabSkill : XBCastingSkillBase
{
    private Vector3 targetPos = Vector3.zero;

    #region 更新

    protected override void OnMotionStart()
    {
        try
        {
            caster.StopExternMove();

        if (false == IsRoleCastingSkill)
        {
            // Without a server result, the return skips the repositioning and base.OnMotionStart.
            if(mSkillResult != null)
            {
                targetPos = new Vector3(mSkillResult.shiftPosX, caster.GetTransform.position.y, mSkillResult.shiftPosZ);
                targetPos = MoveUtils.RaycastPosition(targetPos, targetPos.y);
            }
            else
            {
                return;
            }
        }
        else
        {
            if (null == target)
            {
                targetPos = caster.GetTransform.position;
            }
            else
            {
                targetPos = target.GetTransform.position;
                // Tries 2, 1.5, 1 and then 0.5 units behind the target. The first walkable spot
                // within 0.8 height of the target is used. If none passes, the caster lands on the
                // target's own position.
                for (float i = 2f; i > 0f; i -= 0.5f)
                {
                    var tempPos = target.GetTransform.position - target.GetTransform.forward * i;
                    // Casts down from 5 units above to find the ground.
                    var result = MoveUtils.RaycastPosition(tempPos, tempPos.y + 5);
                    if (MoveUtils.IsPosWalkable(result) && Mathf.Abs(result.y - targetPos.y) <= 0.8f)
                    {
                        targetPos = result;
                        break;
                    }
                }
            }
        }

        caster.GetTransform.position = targetPos;
            if (null != target)
        {
				// Taking the target's forward makes the caster face the target's back. For the
				// local player, the camera yaw follows.
				caster.GetTransform.forward = target.GetTransform.forward;
                if (IsRoleCastingSkill)
                {
                    SteinSceneCamManager.GetInstance().RoleCamera.x = caster.GetTransform.rotation.eulerAngles.y;
                }
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError(e.ToString());
        }

        base.OnMotionStart();
	}

    #endregion

    #region 发送请求

    protected override void SendSkillMessage()
    {
        var msg = GameServerHelper.GetInstance().GetMessage(300);
        var data = new ProtoSkill.C0300_SkillApplyReqMessage();
        if (null != skillInfo && skillInfo.targetType == TARGET_TYPE.TARGET_TYPE_ENEMY)
        {
            if (target != null && target.Relation == ACTOR_RELATION.ACTOR_RELATION_ENEMY)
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
        // Sends the final position picked above.
        data.mapX = targetPos.x;
        data.mapZ = targetPos.z;
        data.mapDir = caster.ActorModel.transform.Dir;
        msg.SetData(data);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    #endregion

    protected override void PostResultExecute()
    {
        if (mState >= XBSkillState.PostResultExecuted)
        {
            SetState(XBSkillState.Done);
        }
    }
}
