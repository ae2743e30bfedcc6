/*
 * Moves the body along a NavMesh path. MoveTo snaps the destination to ground, asks the NavMesh
 * for a path and, on success, copies its corners into a waypoint list and switches to Moving. On
 * each active frame, UpdatePathMove takes a flat unit direction from GetNormalizeDir, which
 * advances past reached corners and ends the move after the last one. It then steps at Speed and
 * optionally resnaps the position through the NavMesh. OnInit must run before MoveTo because it
 * creates both path containers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LormeZa.Move
{
    public class BasicPathMove : AMoveControlComponent
    {
        /// <summary>
        /// Within this class it is read only by Stop(dest) to choose between pathing and
        /// teleporting; corner switching uses a direction test instead.
        /// </summary>
        public float nextWaypointDistance = 0.1f;

        protected UnityEngine.AI.NavMeshPath _AgentPath;
        protected List<Vector3> _VectorPath;
        protected int curWaypoint;

        protected Vector3 mPathDest;

        public void MoveTo(Vector3 dest)
        {
            // A y of exactly 0 takes the body's height, so GetGroundPos casts from near the body
            // instead of from its 3000 unit fallback origin.
            if (dest.y == 0)
                dest.y = mTransform.position.y;
            mPathDest = GetGroundPos(dest);

            _AgentPath.ClearCorners();
            // If CalculatePath fails, mActive and the waypoint list stay as they were, although
            // mPathDest already holds the new target.
            if (UnityEngine.AI.NavMesh.CalculatePath(mTransform.position, mPathDest, -1, _AgentPath))
            {
                HandlePathComplete();
            }
        }

        public override void Stop(Vector3 dest)
        {
            base.Stop(dest);

            // A far destination (for example 2 units against the 0.1 default) is pathed to; a
            // closer one is teleported to, grounded and normal-aligned.
            if ((dest - mTransform.position).magnitude >= nextWaypointDistance)
            {
                MoveTo(dest);
            }
            else
            {
                StopImmediately(dest);
            }
        }
        #region Override

        protected override void OnInit(AMoveController controller)
        {
            _AgentPath = new UnityEngine.AI.NavMeshPath();
            _VectorPath = new List<Vector3>();
        }

        protected override void OnUpdate(float delta)
        {
            if (mActive)
            {
                UpdatePathMove();
            }
        }

        protected override void OnStop()
        {
            // Pins the destination to where the body stopped; the waypoint list is kept, but Stop
            // has already cleared mActive, so OnUpdate no longer follows it.
            mPathDest = this.mTransform.position;
        }

        #endregion

        public override void StopImmediately(Vector3 dest)
        {
            base.StopImmediately(dest);
            ReleasePath();
            mActive = false;
            SetMoveState(SteinMoveState.Idle);
            // GetGroundPos also refreshes the cached normal that the following UpdateNormal call
            // uses, so these two steps must stay in this order.
            mTransform.position = GetGroundPos(dest);
            UpdateNormal(mTransform);
        }



        protected void HandlePathComplete()
        {
            ReleasePath();

            // The first corner is the path's start, near the current position; NeedSwitchWaypoint
            // always skips index 0, so the first frame advances to corner 1.
            _VectorPath.AddRange(_AgentPath.corners);
  

            curWaypoint = 0;
            mActive = true;
            SetMoveState(SteinMoveState.Moving);
        }

        protected void ReleasePath()
        {
            _VectorPath.Clear();
        }

        protected void UpdatePathMove()
        {
            if (_VectorPath == null) return;

            // Path following runs only while the controller's state is Moving, so any state change
            // away from Moving halts it without clearing mActive.
            if (MoveState == SteinMoveState.Moving)
            {
                Vector3 dir = GetNormalizeDir();

                // A zero direction means GetNormalizeDir just ended the path, so no step is taken
                // this frame.
                if (dir == Vector3.zero)
                {
                    return;
                }

                if (CanFaceToTarget)
                {
                    Quaternion targetRotation = Quaternion.LookRotation(dir);
                    Vector3 angle = targetRotation.eulerAngles;
                    angle.z = 0;
                    angle.x = 0;
                    targetRotation = Quaternion.Euler(angle);
                    transform.rotation = targetRotation;
                }

                // Step length is Speed * deltaTime, about 0.117 units at speed 7 and 60 fps. A
                // step may overshoot a corner; the next frame's dot-product test then switches to
                // the following corner.
                Vector3 curMove = Speed * Time.deltaTime * dir;
                Vector3 nPos = mTransform.position;
                nPos += curMove;

              

                if (CanRacastPosY)
                {
      
                    bool _Enable = CanRacastPosY;
                    Vector3 outV = nPos;
                    // The position comes from IsInNavMesh's output whatever the call returns.
                    MoveUtils.IsInNavMesh(nPos, out outV);

                    mTransform.position = outV;

                    UpdateNormal(mTransform);
                }
                else
                {
                    mTransform.position = nPos;
                }

                if (mController != null)
                {
                    mController.TransformPosChange();
                }
            }
        }
        /// <summary>
        /// Each reached corner increments curWaypoint and recomputes recursively, so several close
        /// corners can be consumed in one frame. Once the index passes the last corner,
        /// NeedSwitchWaypoint is true at once and the move ends rather than walking toward
        /// mPathDest.
        /// </summary>
        protected Vector3 GetNormalizeDir()
        {
            Vector3 temp = Vector3.zero;

            if (curWaypoint >= _VectorPath.Count)
            {
                temp = mPathDest - mTransform.position;
            }
            else
            {
                temp = _VectorPath[curWaypoint] - mTransform.position;
            }
            temp.y = 0;

            if (NeedSwitchWaypoint(temp))
            {
                if (curWaypoint >= _VectorPath.Count)
                {
                    //移动结束
                    if (_VectorPath.Count > 0)
                    {
                        // The body jumps to mPathDest unless the last corner equals it exactly;
                        // Equals compares components exactly, so even a tiny float difference
                        // triggers the jump.
                        if (!_VectorPath[_VectorPath.Count - 1].Equals(mPathDest))
                        {
                            mTransform.position = mPathDest;
                        }
                    }

                    ReleasePath();
                    mActive = false;
                    SetMoveState(SteinMoveState.Idle);
                    return Vector3.zero;
                }
                else
                {
                    curWaypoint++;
                    return GetNormalizeDir();
                }
            }

            return temp.normalized;
        }

        /// <summary>
        /// A corner counts as reached when the flat vector to it points against the segment leading
        /// into it (dot zero or negative). For example, segment (0,0,4) with remaining (0,0,-0.1)
        /// gives -0.4, meaning the body has drawn level with or passed the corner.
        /// </summary>
        protected bool NeedSwitchWaypoint(Vector3 dir)
        {
            if (curWaypoint == 0 || curWaypoint >= _VectorPath.Count)
            {
                return true;
            }
            else
            {
                Vector3 tempDir = _VectorPath[curWaypoint] - _VectorPath[curWaypoint - 1];
                tempDir.y = 0;
                dir.y = 0;
                if (dir == Vector3.zero)
                {
                    return true;
                }

                if (Vector3.Dot(tempDir, dir) <= 0)
                {
                    return true;
                }
            }

            return false;
        }

    }
}
