/*
 * Abstract movement controller that holds the values and state its move components share: speed,
 * turn speed, ground mask, the current SteinMoveState and optional permission delegates.
 * Components read these through their base class. They report back via SetMoveState, which raises
 * OnMoveStateChange only on a real change, and via TransformPosChange, which notifies position
 * listeners and logs any exception they throw. Subclasses supply SetToPoint, MoveToPoint,
 * MoveToDir and Stop; most other movement members are empty virtual hooks. Init must run before
 * mTransform is used.
 */
using UnityEngine;

namespace LormeZa.Move
{
    public delegate void AlbenorSimpleDele();

    public delegate void AlbenorMoveStateChangeDele(SteinMoveState newState);

    /// <summary>
    /// Permission checks; when the controller's delegate field is null, the matching check answers
    /// true.
    /// </summary>
    public delegate bool CanMoveDelegate();

    public delegate bool CanCaculateNormalUp();

    public abstract class AMoveController : MonoBehaviour
    {
        public float turnningSpeed = 14;
        public SteinMoveState moveState = SteinMoveState.Idle;
        public bool canPath = false;

        public bool raycastingForGroundPlacement = true;

        public LayerMask groundMask;
        /// <summary>
        /// DirectMoveController passes this to MoveUtils.GetGroundPos; components use their own
        /// centerOffset of 1 instead.
        /// </summary>
        public float centerOffset = 500f; //<-Sampling target offset

        /// <summary>
        /// Bonus computed by AddSpeed; DirectMoveController adds it to speed, while components
        /// reading Speed get only the base value.
        /// </summary>
        internal Albenor.Commons.Mixed.ObfuscatedFloat addSpeed = 0;

        protected float targetRadius;

        internal Transform mTransform;

        public CanMoveDelegate canMoveDele;
        public CanMoveDelegate canFactTotTarget;
        public CanCaculateNormalUp canCaculateNormalUp;
        public CanMoveDelegate canRacastPosY;

        public virtual void SetSpeed(float newSpeed)
        {
            speed = newSpeed;
        }

        /// <summary>
        /// Turns a rate multiplier into an additive bonus relative to the current speed: speed 7
        /// and rate 1.5 give 3.5, so speed + addSpeed is 10.5, and rate 1 clears it. The bonus is
        /// not recomputed when SetSpeed later changes speed.
        /// </summary>
        public virtual void AddSpeed(float nRate)
        {
            addSpeed = speed * (nRate - 1f);
        }

        public virtual void Init()
        {
            // Replaces any inspector-set groundMask with the RuntimeTerrain layer and caches the
            // transform that components use as mTransform.
            groundMask = LayerMask.GetMask("RuntimeTerrain");
            mTransform = transform;

        }

        public void Release()
        {
        }


        public abstract void SetToPoint(Vector3 dest);
        public abstract void MoveToPoint(Vector3 dest);
        public abstract void MoveToDir(Vector3 dir);

        public abstract void Stop(Vector3 dest);

        /// <summary>
        /// Snaps instantly to the direction's yaw, discarding pitch and roll; a zero vector is
        /// ignored because LookRotation needs a nonzero direction.
        /// </summary>
        public void FaceToDir(Vector3 dir)
        {
            if (dir == Vector3.zero)
            {
                return;
            }

            Quaternion targetRotation = Quaternion.LookRotation(dir);
            Vector3 angle = targetRotation.eulerAngles;
            angle.z = 0;
            angle.x = 0;
            targetRotation = Quaternion.Euler(angle);
            mTransform.rotation = targetRotation;
        }

        public virtual void RotateToDir(Vector3 dir)
        {
        }

        public virtual void FaceToPoint(Vector3 target)
        {
        }


        public virtual void RotateToPoint(Vector3 target)
        {
        }

        public virtual void MoveToPoint(Vector3 dest, float targetRadius)
        {
            this.targetRadius = targetRadius;
        }



        #region Event
        public event AlbenorSimpleDele OnTransfomePosChange;
        internal void TransformPosChange()
        {
            // Listener exceptions are logged rather than propagated, so a failing subscriber does
            // not abort the caller's movement step; subscribers after the one that threw are not
            // invoked.
            try
            {
                if (OnTransfomePosChange != null)
                {
                    OnTransfomePosChange();

                }
            }
            catch (System.Exception e)
            {
                Debug.LogError(e);
            }
        }

        public event AlbenorMoveStateChangeDele OnMoveStateChange;
        internal void SetMoveState(SteinMoveState newState)
        {
            // Setting the current state again is ignored, so listeners fire once per transition.
            if (newState == moveState)
            {
                return;
            }
            moveState = newState;

            if (OnMoveStateChange != null)
            {
                OnMoveStateChange(newState);
            }
        }

        /// <summary>
        /// With no delegate assigned, moving is allowed.
        /// </summary>
        internal bool CanMove()
        {
            if (canMoveDele == null)
                return true;
            return canMoveDele();
        }

        internal bool CanFaceToTarget()
        {
            if (canFactTotTarget == null)
                return true;
            return canFactTotTarget();
        }

        public virtual void ReCaculateNoramlUp() { }


        internal bool CanRacastPosY()
        {
            if (canRacastPosY == null)
                return true;
            return canRacastPosY();
        }

        #endregion

        /// <summary>
        /// Base speed in units per second, 7 by default and editable in the inspector.
        /// </summary>
        [SerializeField]
        internal Albenor.Commons.Mixed.ObfuscatedFloat speed = 7;

        public virtual bool IsManualMoving
        {
            get { return false; }
        }

        public virtual bool IsPathMove
        {
            get { return false; }
        }

        public virtual void SyncPos(Vector3 pos)
        {
        }

        public virtual void StopSync(Vector3 pos)
        {
        }

        public virtual void StopImmediately(Vector3 dest)
        {
        }

        /// <summary>
        /// Flattens dir, lerps forward toward it by turnSpeed * deltaTime clamped to 1, then
        /// reorthogonalizes against the current up, so any tilt from ground alignment is kept while
        /// the heading turns.
        /// </summary>
        protected virtual void RotateTowards(Vector3 dir, float turnSpeed)
        {
            dir.y = 0;
            dir.Normalize();

            Vector3 up = mTransform.up;
            Vector3 forward = Vector3.Lerp(transform.forward, dir, Mathf.Min(1f, turnSpeed * Time.deltaTime));

            Vector3 right = Vector3.Cross(forward, up);
            forward = Vector3.Cross(up, right);

            mTransform.rotation = Quaternion.LookRotation(forward, up);
        }

        public virtual Vector3 ManualDir
        {
            get { return Vector3.zero; }
        }
    }
}
