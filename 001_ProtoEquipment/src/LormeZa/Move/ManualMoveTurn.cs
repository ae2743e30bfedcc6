/*
 * Manual movement that turns the body toward the input direction and moves along that direction at
 * full speed, using the same grounding and edge fallback as the four-direction variant.
 */
using UnityEngine;

namespace LormeZa.Move
{
    /// <summary>
    /// 手动移动原地转向，同魔兽寒冰射手移动类似，无倒退
    /// </summary>
    public class ManualMoveTurn : AManualMoveComponent
    {
        protected override void UpdateDirectMove(float delta)
        {
            if (!CanMove)
            {
                return;
            }

            Vector3 nextPos = mTransform.position + mManualMoveDir;
            if (raycastingForGroundPlacement)
            {
                //旧方案：先射线采点，确定y，再算mManulDir，保证不倒退
                mTransform.position = MoveUtils.RaycastPosition(mTransform.position, mTransform.position.y);
            }

            Vector3 manualDir = nextPos - mTransform.position;
            Vector3 normalizeDir = manualDir.normalized;

            if (MoveState == SteinMoveState.Moving)
            {
                //旋转朝向
                RotateTowards(manualDir);

                // Speed does not depend on facing, so the body already travels along the input
                // while still turning toward it.
                Vector3 curMove = Speed * delta * normalizeDir;
                Vector3 nPos = mTransform.position;
                nPos += curMove;

                // An unwalkable step is not applied. EdgeFix may snap the body to a nearby NavMesh
                // point within 1 unit of height, or else leave it in place.
                if (!IsPosWalkable(nPos))
                {
                    EdgeFix(nPos);
                }
                else if (raycastingForGroundPlacement)
                {
                    mTransform.position = MoveUtils.RaycastPosition(nPos, nPos.y);
                }
                else
                {
                    mTransform.position = nPos;
                }
            }
        }
    }
}
