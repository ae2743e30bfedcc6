/*
 * Drives an NPC by handing path following to a BasicPathMove component, which Init creates, and
 * places the NPC on the ground when it is teleported. Init must run before MoveToPoint, Stop(dest)
 * and PathMoveActive, because they use the component without a null check.
 */
namespace LormeZa.Move
{
    using UnityEngine;

    /// <summary>
    /// 本类不支持PlayerAI，自动路径寻路
    /// </summary>
    public class NpcMoveController : AMoveController
    {
        private BasicPathMove mPathMoveComponent;

        public override void Init()
        {
            base.Init();
            // Each call adds another BasicPathMove to the object and passes it this controller.
            mPathMoveComponent = base.gameObject.AddComponent<BasicPathMove>();
            mPathMoveComponent.Init(this);

        }

        public override void SetToPoint(Vector3 dest)
        {
            // Any active path is stopped before the position is set directly.
            Stop();

            mTransform.position = MoveUtils.GetGroundPos(dest, (int)groundMask, centerOffset);
        }

        public override void MoveToPoint(Vector3 dest)
        {
            mPathMoveComponent.MoveTo(dest);
        }

        /// <summary>
        /// Direction moves are ignored by this controller.
        /// </summary>
        public override void MoveToDir(Vector3 dir)
        {
        }

        public override void Stop(Vector3 dest)
        {
            mPathMoveComponent.Stop(dest);
        }

        public void Stop()
        {
            if (mPathMoveComponent != null)
            {
                mPathMoveComponent.Stop();
            }
        }

        public override void StopImmediately(Vector3 dest)
        {
            base.StopImmediately(dest);
            if (mPathMoveComponent != null)
            {
                mPathMoveComponent.StopImmediately(dest);
            }
        }

        public bool PathMoveActive()
        {
            return mPathMoveComponent.Active;
        }
    }
}
