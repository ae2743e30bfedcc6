/*
 * Controller that walks straight to a destination without path finding. MoveToPoint grounds the
 * target and sets Moving. Unity's Update then faces the target and steps at speed plus addSpeed,
 * grounding each step, until the body arrives or would overshoot. Stop(dest) either walks to a far
 * point or teleports to a near one, and SetToPoint teleports after cancelling any walk.
 */
using UnityEngine;

namespace LormeZa.Move
{
    public class DirectMoveController : AMoveController
    {
        /// <summary>
        /// Horizontal arrival radius, also the Stop(dest) threshold between walking and
        /// teleporting.
        /// </summary>
        public float closeDistance = 0.1f;
        protected bool mPath;
        protected Vector3 mPathDest;
        public bool drawGizmos;

        public override void Init()
        {
            base.Init();
        }


        public override void SetToPoint(Vector3 dest)
        {
            // Cancels any walk first, so Update does not pull the body back toward the old target.
            Stop();
            mTransform.position = MoveUtils.GetGroundPos(dest, groundMask, centerOffset);
        }

        public override void MoveToPoint(Vector3 dest)
        {
            mPath = true;
            mPathDest = MoveUtils.GetGroundPos(dest, groundMask, centerOffset);
            SetMoveState(SteinMoveState.Moving);
        }

        public override void MoveToDir(Vector3 dir)
        {
        }
        public override void Stop(Vector3 dest)
        {
            if ((dest - mTransform.position).magnitude >= closeDistance)
            {
                MoveToPoint(dest);
            }
            else
            {
                StopImmediately(dest);
            }
        }

        public void Stop()
        {
            mPath = false;
            SetMoveState(SteinMoveState.Idle);
        }

        public override void StopImmediately(Vector3 dest)
        {
            base.StopImmediately(dest);

            mPath = false;
            SetMoveState(SteinMoveState.Idle);
            mTransform.position = MoveUtils.GetGroundPos(dest, groundMask, centerOffset);
            UpdateNormal(mTransform);
        }
        void Update()
        {
            if (mPath)
            {
                // Heading and distances are horizontal only; height differences are handled by
                // grounding.
                Vector3 dir = mPathDest - mTransform.position;
                dir.y = 0;
                float oDis = dir.magnitude;
                Vector3 normalDir = dir.normalized;

                Quaternion targetRotation = Quaternion.LookRotation(normalDir);
                Vector3 angle = targetRotation.eulerAngles;
                angle.z = 0;
                angle.x = 0;
                targetRotation = Quaternion.Euler(angle);
                transform.rotation = targetRotation;

                Vector3 curMove = (speed + addSpeed) * Time.deltaTime * normalDir;
                Vector3 nPos = mTransform.position + curMove;

                Vector3 newDir = mPathDest - nPos;
                newDir.y = 0;
                float newDis = newDir.magnitude;
                // Arrival is judged on the predicted position: landing within closeDistance, or
                // ending farther than before (an overshoot), puts the body exactly on the target.
                // For example, 0.15 left with a 0.117 step leaves 0.033 < 0.1, so it lands.
                if (newDis < closeDistance || newDis > oDis)
                {
                    mTransform.position = mPathDest;
                    Stop();
                }
                else
                {
                    // Intermediate steps are regrounded so y follows the terrain; the final
                    // placement uses mPathDest, which MoveToPoint already grounded.
                    mTransform.position = MoveUtils.GetGroundPos(nPos, groundMask, centerOffset);
                }
            }
        }

        public void OnDrawGizmos()
        {
            if (!drawGizmos)
                return;

            Gizmos.DrawSphere(mPathDest, 0.2f);
        }

        /// <summary>
        /// Same surface alignment as the component version, but it reads this controller's own
        /// upNormal and calls canCaculateNormalUp directly.
        /// </summary>
        protected void UpdateNormal(Transform pT)
        {
            if (!canCaculateNormalUp())
                return;

            Vector3 forward = pT.forward;
            //如果朝向和normal平行，那么就会出问题
            Vector3 right = Vector3.Cross(forward, upNormal);
            Vector3 up = Vector3.Cross(upNormal, right);
            Vector3 nUp = Vector3.Lerp(pT.up, upNormal, 0.1f);

            pT.rotation = Quaternion.LookRotation(up, nUp);
        }

        private Vector3 upNormal = Vector3.up;

    }

}
