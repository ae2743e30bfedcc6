/*
 * Base for input-driven movement. A caller sets a desired offset with MoveTo. On each frame,
 * OnUpdate turns that offset into a switch between Idle and Moving on the shared controller, then
 * hands the frame to the subclass's UpdateDirectMove. Subclasses use refForward, IsPosWalkable and
 * EdgeFix to orient the body, test a candidate position and fall back to a nearby NavMesh point.
 * SetForwardRefTransform must run before refForward is read.
 */
using UnityEngine;

namespace LormeZa.Move
{
    public abstract class AManualMoveComponent : AMoveControlComponent
    {
        /// <summary>
        /// Desired movement offset, not necessarily normalized; subclasses add it to the current
        /// position to get a target point, and OnStop resets it to zero.
        /// </summary>
        protected Vector3 mManualMoveDir;
        protected Transform mForwardRefTransform;

        public void MoveTo(Vector3 dir)
        {
            mManualMoveDir = dir;
        }

        public void SetForwardRefTransform(Transform obj)
        {
            mForwardRefTransform = obj;
        }

        protected Vector3 refForward
        {
            get
            {
                return mForwardRefTransform.forward;
            }
        }

        protected bool NeedDirMove
        {
            get
            {
                return mManualMoveDir.magnitude > 0;
            }
        }

        protected override void OnInit(AMoveController controller)
        {

        }

        protected override void OnUpdate(float delta)
        {
            // Any nonzero vector counts as input, but BeginDirectMove refuses while CanMove is
            // false, so mActive can stay false with input held and the attempt repeats each frame.
            if (NeedDirMove)
            {
                if (!mActive)
                {
                    //开始移动
                    BeginDirectMove();
                }
            }
            else
            {
                if (mActive)
                {
                    //结束移动
                    EndDirectMove();
                }
            }

            if (mActive)
            {
                UpdateDirectMove(delta);
            }
        }

        protected override void OnStop()
        {
            mManualMoveDir = Vector3.zero;
        }

        protected abstract void UpdateDirectMove(float delta);

        protected void BeginDirectMove()
        {
            if (mActive == false && CanMove)
            {
                mActive = true;
                SetMoveState(SteinMoveState.Moving);
            }
        }

        protected void EndDirectMove()
        {
            if (mActive)
            {
                mActive = false;
                SetMoveState(SteinMoveState.Idle);
            }
        }

        protected bool IsPosWalkable(Vector3 pos)
        {
            // The ray origin sits at pos plus (pos.y + centerOffset) upward, i.e. height 2*pos.y +
            // centerOffset (pos.y 3 with offset 1 gives origin y 7). A groundMask hit anywhere
            // below counts as walkable.
            float distance = pos.y + centerOffset;
            if (Physics.Raycast(pos + Vector3.up * distance, Vector3.down, float.PositiveInfinity, groundMask))
            {
                return true;
            }
            return false;
        }

        protected void EdgeFix(Vector3 pos)
        {
            UnityEngine.AI.NavMeshHit hit;
            bool hasHit = UnityEngine.AI.NavMesh.SamplePosition(pos, out hit, 10f, -1);
            if (hasHit)
            {
                Vector3 refPos = MoveUtils.RaycastPosition(hit.position, hit.position.y);

                // The snap applies only when the sampled ground point is within 1 unit of the
                // current height, so a NavMesh point on another level leaves the transform where
                // it was.
                if (Mathf.Abs(refPos.y - mTransform.position.y) < 1f)
                {
                    mTransform.position = refPos;
                }
            }
        }
    }
}
