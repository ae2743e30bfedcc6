/*
 * Manual movement in which the body turns toward the reference transform's forward while
 * travelling in the input direction, so sideways and backward input strafes instead of turning the
 * body. On each frame, it optionally regrounds the current position and steps along the input:
 * full speed normally, 30% when the input points clearly backward. When the step lands off
 * walkable ground, it falls back to EdgeFix.
 */
using UnityEngine;

namespace LormeZa.Move
{
    /// <summary>
    /// 手动操作模式，4方向。类似于usdemo中的镜头
    /// </summary>
    public class ManualMove4Dir : AManualMoveComponent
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
                /******垂直角色方向的移动应该忽略角色旋转角度的影响********/
                //倒退
                float _ManualMoveDot = Vector3.Dot(manualDir, refForward) + 0.1f;

                ////旋转朝向
                RotateTowards(refForward);

                float _Rate = Vector3.Dot(mTransform.forward.normalized, normalizeDir);
                //向前和朝向夹角越小，衰减越小
                float d = (Speed * delta) * (_ManualMoveDot >= 0 ? 1.0f : 0.3f);
                
                Vector3 curMove = d * normalizeDir;
                Vector3 nPos = mTransform.position;
                nPos += curMove;

                if (!IsPosWalkable(nPos))
                {
                    EdgeFix(nPos);
                }
                else if (raycastingForGroundPlacement)
                {
                    //每次微小移动都计算y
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
