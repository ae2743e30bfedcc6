/*
 * Shared base for the movement strategies a controller drives. It stores the AMoveController
 * passed to Init and exposes that controller's settings, permission checks and move state as
 * read-only properties, while SetMoveState forwards state changes back to it. Unity calls Update,
 * which passes the frame delta to OnUpdate, so Init must run before the first frame because every
 * controller-backed property reads mController. Subclasses also get ground sampling (a raycast
 * with NavMesh fallback), surface-normal alignment and yaw-only turning.
 */
using UnityEngine;

namespace LormeZa.Move
{
    public abstract class AMoveControlComponent : MonoBehaviour
    {
        /// <summary>
        /// True while this component is moving the body; subclasses set and clear it together with
        /// the controller's move state, and Stop() clears it.
        /// </summary>
        protected bool mActive = false;

        protected AMoveController mController;
        protected Transform mTransform
        {
            get
            {
                return mController.mTransform;
            }
        }

        protected abstract void OnUpdate(float delta);

        protected abstract void OnInit(AMoveController controller);

        protected abstract void OnStop();

        protected bool CanMove
        {
            get
            {
                return mController.CanMove();
            }
        }

        protected bool CanFaceToTarget
        {
            get
            {
                return mController.CanFaceToTarget();
            }
        }

        protected bool CanCaculateNormalUp
        {
            get
            {
                return mController.canCaculateNormalUp();
            }
        }

        protected bool CanRacastPosY
        {
            get
            {
                return mController.CanRacastPosY();
            }
        }


        protected bool raycastingForGroundPlacement
        {
            get
            {
                return mController.raycastingForGroundPlacement;
            }
        }

        protected LayerMask groundMask
        {
            get
            {
                return mController.groundMask;
            }
        }

        protected float Speed
        {
            get
            {
                return mController.speed;
            }
        }

        protected float TurnningSpeed
        {
            get
            {
                return mController.turnningSpeed;
            }
        }

        protected SteinMoveState MoveState
        {
            get
            {
                return mController.moveState;
            }
        }

        /// <summary>
        /// Vertical margin that IsPosWalkable uses to place its ray origin; it is separate from the
        /// controller's own centerOffset field.
        /// </summary>
        protected float centerOffset = 1f;

        public bool Active
        {
            get { return mActive; }
        }

        /// <summary>
        /// The controller is stored before OnInit, so subclass setup can already use mTransform and
        /// the other forwarding properties.
        /// </summary>
        public void Init(AMoveController controller)
        {
            mController=controller;
            OnInit(controller);
        }

        public void Update()
        {
            OnUpdate(Time.deltaTime);
        }

        public void Stop()
        {
            mActive = false;
            OnStop();
        }

        /// <summary>
        /// Empty hooks here; path and sync subclasses override them to finish a move at a given
        /// destination.
        /// </summary>
        public virtual void Stop(Vector3 dest)
        {
        }

        public virtual void StopImmediately(Vector3 dest)
        {
        }

        protected void SetMoveState(SteinMoveState state)
        {
            mController.SetMoveState(state);
        }

        /// <summary>
        /// 获取点击对应的坐标
        /// </summary>
        /// <returns></returns>
        protected Vector3 GetGroundPos(Vector3 pos)
        {
            // Resets the cached normal so that a NavMesh fallback or an unchanged return leaves
            // upright alignment; only a raycast hit replaces it with the surface normal.
            upNormal = Vector3.up;
            RaycastHit hit;
            // The ray starts 5 units above the requested height; a y of exactly 0 instead starts
            // it at 3000 so terrain at any height below is found.
            float distance = pos.y + 5;

            //系统自动寻路
            if (pos.y == 0)
            {
                distance = 3000;
            }

            if (Physics.Raycast(new Vector3(pos.x, distance, pos.z), Vector3.down, out hit, float.PositiveInfinity, groundMask))
            {
                upNormal = hit.normal;
                return hit.point;
            }

            UnityEngine.AI.NavMeshHit nHit = default(UnityEngine.AI.NavMeshHit);
            bool hasBhHit = true;
            // The fallback tries a 10 unit radius, then 1000 units; if both fail, the input point
            // is returned unchanged.
            if (!UnityEngine.AI.NavMesh.SamplePosition(pos, out nHit, 10, -1))
            {
                //如果未搜索到地点 则扩大范围搜索
                if (!UnityEngine.AI.NavMesh.SamplePosition(pos, out nHit, 1000f, -1))
                {
                    hasBhHit = false;
                }
            }

            if (hasBhHit)
            {
                return MoveUtils.RaycastPosition(nHit.position, nHit.position.y);
            }

            return pos;
        }

        /// <summary>
        /// Rebuilds the rotation with forward projected onto the surface plane and up blended 10%
        /// per call toward the cached normal, so repeated calls ease the body onto slopes instead
        /// of snapping.
        /// </summary>
        protected void UpdateNormal(Transform pT)
        {
            if (!CanCaculateNormalUp)
                return;

            Vector3 forward = pT.forward;
            //如果朝向和normal平行，那么就会出问题
            Vector3 right = Vector3.Cross(forward, upNormal);
            Vector3 up = Vector3.Cross(upNormal, right);
            Vector3 nUp = Vector3.Lerp(pT.up, upNormal, 0.1f);

            pT.rotation = Quaternion.LookRotation(up, nUp);
        }

        /// <summary>
        /// Slerps toward dir at TurnningSpeed per second, then drops pitch and roll so only yaw
        /// changes. With TurnningSpeed 14 at 60 fps, each frame covers about 23% of the remaining
        /// turn. It rotates this component's own transform, not mTransform.
        /// </summary>
        virtual protected void RotateTowards(Vector3 dir)
        {
            if (dir == Vector3.zero)
            {
                return;
            }

            Quaternion tempR = transform.rotation;
            Quaternion toR = Quaternion.LookRotation(dir);
            tempR = Quaternion.Slerp(tempR, toR, TurnningSpeed * Time.deltaTime);
            Vector3 angle = tempR.eulerAngles;
            angle.z = 0;
            angle.x = 0;
            tempR = Quaternion.Euler(angle);

            transform.rotation = tempR;
        }


        /// <summary>
        /// Surface normal from the last GetGroundPos raycast hit; UpdateNormal aligns the body to
        /// it.
        /// </summary>
        private Vector3 upNormal = Vector3.up;
    }
}
