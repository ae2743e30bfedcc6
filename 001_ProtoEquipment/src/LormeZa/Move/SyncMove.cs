/*
 * Replays remote movement. SyncPos records a flat start point and a target and, from Idle, starts
 * Moving. On each frame, UpdateSync turns the body toward the target and advances along its
 * facing, scaled by how well that facing matches. Motion continues until the target has been
 * crossed. It then ends only if SyncStop marked the target as final; otherwise the body waits at
 * the crossing for the next SyncPos.
 */
using UnityEngine;

namespace LormeZa.Move
{
    /// <summary>
    /// 同步重放移动，移动到起点，然后模拟之前的手动操作进行移动
    /// </summary>
    public class SyncMove : AMoveControlComponent
    {
        protected Vector3 syncStart;
        protected Vector3 syncTarget;
        protected bool mSyncStop;

        protected override void OnInit(AMoveController controller)
        {
        }
        protected override void OnUpdate(float delta)
        {
            UpdateSync(delta);
        }
        protected override void OnStop()
        {
        }

        public void SyncPos(Vector3 pos)
        {
            syncStart = mTransform.position;
            // Start y is zeroed. synDir.y is also 0, so the crossing test uses only horizontal
            // components.
            syncStart.y = 0;
            syncTarget = pos;
            mSyncStop = false;
            //方案2：模拟输入移动
            if (MoveState == SteinMoveState.Idle)
            {
                mActive = true;
                SetMoveState(SteinMoveState.Moving);
            }
        }

        public void SyncStop(Vector3 pos)
        {
            syncTarget = pos;
            mSyncStop = true;
        }

        public override void Stop(Vector3 dest)
        {
            base.Stop(dest);
            SyncStop(dest);
            // Setting Idle here halts UpdateSync at once instead of letting it reach the target;
            // mActive is left as it was.
            SetMoveState(SteinMoveState.Idle);
        }

        protected void UpdateSync(float deltaTime)
        {
            if (MoveState == SteinMoveState.Moving)
            {
                Vector3 synDir = syncTarget - mTransform.position;
                synDir.y = 0f;
                Vector3 stDir = syncTarget - syncStart;
                // A negative dot means the body has passed the target along the start-to-target
                // line.
                if (Vector3.Dot(synDir, stDir) < 0)
                {
                    if (mSyncStop)
                    {
                        mSyncStop = false;
                        mActive = false;
                        SetMoveState(SteinMoveState.Idle);
                    }

                    return;
                }

                var normalizeDir = synDir.normalized;
  
                //方案3，方案2的增强版，minFix，修正垂直朝向移动，每个点修正移动方向
                RotateTowards(normalizeDir);

                float _Rate = Vector3.Dot(mTransform.forward.normalized, normalizeDir);

                // Motion scales with alignment: facing 60° off gives a dot of 0.5 and half speed.
                // A target behind gives a negative value, which moves the body backward toward it.
                Vector3 curMove = Speed * deltaTime * mTransform.forward.normalized * _Rate;
                Vector3 nPos = mTransform.position;
                nPos += curMove;

                if (raycastingForGroundPlacement)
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
