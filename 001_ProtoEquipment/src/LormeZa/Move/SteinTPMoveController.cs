/*
 * Moves a character each frame either along a NavMesh route or in a steered direction, and keeps
 * it on the terrain with downward raycasts. Point moves compute a path with NavMesh.CalculatePath,
 * HandlePathComplete copies its corners into _VectorPath, and Update then walks curWaypoint
 * through them in UpdatePathMove until arrival, an obstacle or an error, reporting through
 * autoGotoArrived. A nonzero vector given to MoveToDir makes Update switch to direct movement,
 * which runs UpdateDirectMove, or UpdateDirectMoveNoRotate in fly scenes. navSession is shared
 * state: assigning null to it fires autoGotoCancle with the previous value. Init has to run before
 * any move, because it creates the path buffers and caches the transform.
 */
using LormeZa;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using System;
namespace LormeZa.Move
{
    public class SteinTPMoveController : AMoveController
    {
        /// <summary>
        /// Called with the current session object when an automatic route ends, and with null when
        /// an obstacle cuts a route short; autoGotoCancle reuses this signature and gets the
        /// session being replaced.
        /// </summary>
        public delegate void AutoGotoArrived(object obj);
        /// <summary>
        /// Gets true when direct (joystick) movement begins, and false when it ends or Stop is
        /// called.
        /// </summary>
        public delegate void PlayerMoveByDir(bool isJoyStick);
        /// <summary>
        /// Gets the whole waypoint list and the index of the next waypoint, so a minimap can draw
        /// the part of the route still ahead.
        /// </summary>
        public delegate void UpdateSmallMapData(List<Vector3> paths, int waypoints);

        /// <summary>
        /// Ground layer for every downward raycast; Init overwrites the inspector value with the
        /// "RuntimeTerrain" layer.
        /// </summary>
        public LayerMask groundMask;
        /// <summary>
        /// Layer that CheckObstacle tests with a one-unit ray; Init sets it to the
        /// "DynamicObstacle" layer.
        /// </summary>
        public LayerMask obstacleMask;
        /// <summary>
        /// When false, RaycastPosition hands back its input position unchanged and only resets
        /// upNormal to world up.
        /// </summary>
        public bool raycastingForGroundPlacement = true;

        Transform mTransform;
        /// <summary>
        /// Backing field for navSession; write through the property so the cancel callback fires.
        /// </summary>
        object mNavSession = null;
        public AutoGotoArrived autoGotoArrived = null;
        public AutoGotoArrived autoGotoCancle = null;
        public PlayerMoveByDir playerMoveByDir = null;
        public UpdateSmallMapData updateSmallMapData = null;
        public SteinSimpleDele IdleStateDele = null;
        /// <summary>
        /// Reused output buffer for NavMesh.CalculatePath. MoveToPoint, HandlePathComplete and
        /// UpdateDirectMove all share it, so each of them clears it before a calculation.
        /// </summary>
        protected NavMeshPath _AgentPath;
        /// <summary>
        /// Corners of the active route, joined from up to three path calculations; it is empty when
        /// no path move is running.
        /// </summary>
        protected List<Vector3> _VectorPath;
        /// <summary>
        /// Index in _VectorPath of the corner being approached; once it reaches Count, the route
        /// has arrived.
        /// </summary>
        protected int curWaypoint = 0;
        /// <summary>
        /// Destination snapped to the ground. MoveToPoint compares it with a new target to skip
        /// recalculation, and Stop and EndDirectMove reset it to the character's position.
        /// </summary>
        protected Vector3 mPathDest;
        /// <summary>
        /// Seconds without movement. Path and direct updates reset it, and once it passes 60
        /// IdleStateDele fires.
        /// </summary>
        float idleTime = 0.0f;
        protected bool mIsDirectMove = false;
        /// <summary>
        /// Raw direction from MoveToDir. Any nonzero magnitude requests direct movement, and the
        /// full vector, not only its direction, is added to the position to form the steering
        /// target.
        /// </summary>
        protected Vector3 directMoveDir;
        protected bool mIsPathMove = false;
 
        private bool  mUpdateDircetNoRotate;
        /// <summary>
        /// Read by refForward; it stays unset if no main camera exists when Init runs, until
        /// SetCameraTransform supplies one.
        /// </summary>
        private Transform cameraTransform;
        /// <summary>
        /// When true, RaycastPosition also casts against a second fixed layer and takes that hit's
        /// height.
        /// </summary>
        public bool useModulePrivew = false;
        /// <summary>
        /// Copy of RaycastPosition's input, kept because the local position is overwritten by the
        /// first ground hit.
        /// </summary>
        private Vector3 tempVector;

        /// <summary>
        /// Height above a point from which IsPosWalkable starts its downward ray.
        /// </summary>
        public float centerOffset = 1.0f;
        /// <summary>
        /// Base horizontal distance at which a waypoint counts as reached. UpdatePathMove widens a
        /// local copy each frame and leaves this field unchanged.
        /// </summary>
        public float nextWaypointDistance = 0.2f;

        /// <summary>
        /// Last ground normal found by RaycastPosition or GetGroundPos; UpdateNormal tilts the
        /// character toward it.
        /// </summary>
        private Vector3 upNormal = Vector3.up;

        /// <summary>
        /// Share of the gap between the current up and upNormal that UpdateNormal closes per call:
        /// 0.1 closes 10% each frame.
        /// </summary>
        public float mNormalLerp = 0.1f;

        public override void Init()
        {
            base.Init();
            groundMask = LayerMask.GetMask(new string[] { "RuntimeTerrain" });
            obstacleMask = LayerMask.GetMask(new string[] { "DynamicObstacle" });
            _AgentPath = new NavMeshPath();
            _VectorPath = new List<Vector3>();
            mTransform = transform;
            // Without a main camera at this point cameraTransform stays null, and refForward then
            // fails until SetCameraTransform is called.
            if (SteinSceneCamManager.GetInstance().MainCamera != null)
            {
                cameraTransform = SteinSceneCamManager.GetInstance().MainCamera.transform;
            }
        }

        public override void MoveToPoint(Vector3 dest)
        {
            // Recalculates only if the new target is more than 0.5 units from the current snapped
            // destination or no route is active, so repeated clicks near one spot keep the running
            // route. For example, moving toward (10,0,10) with a new target of (10,0,10.3) does
            // nothing.
            if ((mPathDest - dest).magnitude > 0.5f || !mIsPathMove)
            {
                // Clearing the session fires autoGotoCancle for any previous automatic route
                // before this plain move replaces it.
                navSession = null;
                targetRadius = 0.5f;
                mPathDest = GetGroundPos(dest);

                _AgentPath.ClearCorners();
                // If no path is found, the route already in _VectorPath and mIsPathMove are left
                // as they are.
                if (NavMesh.CalculatePath(mTransform.position, mPathDest, NavMesh.AllAreas, _AgentPath))
                {
                    HandlePathComplete();
                }
            }
        }

        /// <summary>
        /// Unlike the one-argument overload, this one recalculates on every call and passes the
        /// radius to the base implementation.
        /// </summary>
        public override void MoveToPoint(Vector3 dest, float targetRadius)
        {
            base.MoveToPoint(dest, targetRadius);
            navSession = null;
            mPathDest = GetGroundPos(dest);
            _AgentPath.ClearCorners();
            if (NavMesh.CalculatePath(mTransform.position, mPathDest, NavMesh.AllAreas, _AgentPath))
            {
                HandlePathComplete();
            }
        }


        public override void MoveToDir(Vector3 dir)
        {
            // Only stores the vector; on the next frame Update starts direct movement if it is
            // nonzero or ends it if it is zero.
            directMoveDir = dir;
        }

        object navSession
        {
            get
            {
                return mNavSession;
            }
            // Assigning null fires autoGotoCancle even if the old value was already null, so
            // handlers can receive null.
            set
            {
                object old = mNavSession;
                mNavSession = value;
                if (value == null && autoGotoCancle != null)
                {
                    autoGotoCancle(old);
                }
            }
        }

        /// <summary>
        /// 当前移动是否是寻宝线路
        /// </summary>
        public bool IsTreasureFindPath()
        {
            // Returns true only while a path move runs under a NavSession whose flag is Treasure.
            if (!IsPathMove)
                return false;

            if (navSession == null || (!(navSession is NavSession)))
                return false;

            if ((navSession as NavSession).flag == NavSession.NavFlag.Treasure)
                return true;

            return false;
        }

        /// <summary>
        /// Pushes the current route and waypoint index to the minimap handler on demand; both are
        /// unchanged if no route is active.
        /// </summary>
        public void ShowAutoGotoPos()
        {
            if (updateSmallMapData != null && _VectorPath != null)
                updateSmallMapData(_VectorPath, curWaypoint);
        }

        public void AutoMoveToPoint(Vector3 dest, object nav, float targetRadius = 0f)
        {
            // MoveToPoint runs first because it sets navSession to null, which cancels any earlier
            // session; the new session is assigned after it so it isn't cancelled itself.
            MoveToPoint(dest, targetRadius);
            navSession = nav;
            // nav is read as a NavSession; LearnSkill sessions also show a click effect at the
            // snapped destination.
            if ((nav as NavSession).flag == NavSession.NavFlag.LearnSkill)
            {
                RoleCharacter.GetInstance().AddClickEff(mPathDest);
            }
        }

        public override void SetToPoint(Vector3 dest)
        {
            // Teleport: the session is cancelled and movement stopped before the position and
            // mPathDest are both set to the ground point.
            navSession = null;
            Stop(Vector3.zero);
            mTransform.position = mPathDest = GetGroundPos(dest);
        }

        public override void Stop(Vector3 dest)
        {
            // The dest argument is ignored; the handler is told direct movement is off before
            // either branch runs.
            if (playerMoveByDir != null)
                playerMoveByDir(false);
            if (mIsDirectMove)
            {
                EndDirectMove();
            }
            else
            {
                // Ends a route: the destination becomes the ground under the character, and the
                // route and session are released, which fires autoGotoCancle.
                mPathDest = GetGroundPos(mTransform.position);
                ReleasePath(true);
                SetMoveState(SteinMoveState.Idle);
            }
        }

        /* Called when a Path has completed */
        protected void HandlePathComplete()
        {
            // Empties the old route but keeps the session, so the arrival callback below can still
            // receive it.
            ReleasePath(false);
            if (_AgentPath.corners.Length <= 0)
            {
                // An empty corner list means there is nothing to walk, so arrival is reported at
                // once.
                if (autoGotoArrived != null)
                {
                    autoGotoArrived.Invoke(navSession);
                }
            }
            else
            {
                _VectorPath.AddRange(_AgentPath.corners);

                _AgentPath.ClearCorners();
                // A route whose last corner is over 2 units from the destination is treated as
                // partial, and up to two more calculations from that corner are appended. Each new
                // path begins at its start point, so the joined list repeats that corner, and
                // UpdatePathMove passes the repeated point right away.
                if (Vector3.Distance(_VectorPath[_VectorPath.Count - 1], mPathDest) > 2f)
                    if (NavMesh.CalculatePath(_VectorPath[_VectorPath.Count - 1], mPathDest, NavMesh.AllAreas, _AgentPath) && _AgentPath.corners.Length > 0)
                    {
                        _VectorPath.AddRange(_AgentPath.corners);
                        _AgentPath.ClearCorners();
                        if (Vector3.Distance(_VectorPath[_VectorPath.Count - 1], mPathDest) > 2f)
                            if (NavMesh.CalculatePath(_VectorPath[_VectorPath.Count - 1], mPathDest, NavMesh.AllAreas, _AgentPath) && _AgentPath.corners.Length > 0)
                            {
                                _VectorPath.AddRange(_AgentPath.corners);
                            }
                    }
                _AgentPath.ClearCorners();
                curWaypoint = 0;
                mIsPathMove = true;
                // The route stays loaded even when CanMove is false; UpdatePathMove sets Moving
                // later, once movement is allowed.
                if (CanMove())
                {
                    SetMoveState(SteinMoveState.Moving);
                }
            }
        }
        /// <summary>
        /// Passing true also clears navSession, which fires autoGotoCancle; false keeps the session
        /// for an arrival callback.
        /// </summary>
        public void ReleasePath(bool clearSession = false)
        {
            mIsPathMove = false;
            _VectorPath.Clear();
            if (clearSession)
            {
                navSession = null;
            }
        }

        protected void UpdatePathMove()
        {
            Vector3 delta;
            float distSqr;

            if (_VectorPath == null)
                return;

            // Nothing is done once every waypoint has been used.
            if (_VectorPath.Count <= curWaypoint)
                return;

            if (!CanMove()) return;
            idleTime = 0f;

            distSqr = 0f;
            // Any exception while reading the waypoint drops the route and session and goes idle;
            // in fly scenes the camera also turns by 45.
            try
            {
                delta = _VectorPath[curWaypoint] - mTransform.position;
                delta.y = 0.0f;
                // Despite the variable name, this is the plain horizontal distance, not its
                // square, and it is compared straight with the threshold.
                distSqr = delta.magnitude;
            }
            catch
            {
                ReleasePath(true);
                SetMoveState(SteinMoveState.Idle);
                if (SteinSceneManager.GetInstance().sceneType == SceneType.FlyScene)
                {
                    SteinSceneCamManager.GetInstance().RoleCamera.AutoManualRotate(45);
                }
                return;
            }

            if (IsPathMove && moveState != SteinMoveState.Moving)
            {
                SetMoveState(SteinMoveState.Moving);
            }

            if (moveState == SteinMoveState.Moving)
            {
                bool forward = false;
                // A local copy, so the widening below holds for this frame only and doesn't build
                // up.
                float nextWaypointDistance = this.nextWaypointDistance;

                // SoulGather sessions with a radius over 4 end as soon as the character is within
                // that radius of the destination horizontally, whatever waypoint it is on. For
                // example, radius 6 and 5 units away counts as arrival.
                if (targetRadius > 4f && navSession is NavSession && (navSession as NavSession).flag == NavSession.NavFlag.SoulGather)
                {
                    delta = mPathDest - mTransform.position;
                    delta.y = 0.0f;
                    if (delta.magnitude <= targetRadius)
                    {
                        ReleasePath(false);
                        SetMoveState(SteinMoveState.Idle);

                        if (autoGotoArrived != null)
                        {
                            autoGotoArrived.Invoke(navSession);
                        }
                        return; // 在SetMoveState中有自动寻路导致进入了下一次的寻路
                    }
                }

                // On the last waypoint, if it lies within 0.5 of the destination, the threshold
                // grows by targetRadius, plus 5 for TaskKill sessions on the current map. For
                // example, base 0.2, radius 1.5 and TaskKill give 6.7.
                if (curWaypoint + 1 == _VectorPath.Count)
                {
                    if (Vector3.Distance(_VectorPath[curWaypoint], mPathDest) < 0.5f)
                    {
                        if (navSession is NavSession && (navSession as NavSession).mapid == SteinSceneManager.GetInstance().CurSceneId)
                        {
                            if ((navSession as NavSession).flag == NavSession.NavFlag.TaskKill)
                            {
                                nextWaypointDistance += 5f;
                            }
                        }
                        nextWaypointDistance += targetRadius; //只增加目标半径的大小
                    }
                }
                else
                {
                    // For intermediate waypoints the threshold grows by one frame of travel, so a
                    // fast step can't skip past a corner. For example, speed 6 at 0.02 s adds
                    // 0.12, giving 0.32.
                    nextWaypointDistance += Mathf.Max(0.0f, speed.Obfuscated * Time.deltaTime);
                }

                if (distSqr < nextWaypointDistance)
                {
                    forward = true;
                    // Only intermediate waypoints snap the character onto the corner; the final
                    // one leaves the position where it is.
                    if (curWaypoint < _VectorPath.Count - 1)
                    {
                        mTransform.position = RaycastPosition(_VectorPath[curWaypoint], _VectorPath[curWaypoint].y);
                    }
                    UpdateNormal(mTransform);
                    curWaypoint++;
                    if (updateSmallMapData != null)
                        updateSmallMapData(_VectorPath, curWaypoint);

                    // Arrival once the last index is passed; the session is kept until the
                    // callback has been given it.
                    if (curWaypoint >= _VectorPath.Count)
                    {
                        ReleasePath(false);
                        SetMoveState(SteinMoveState.Idle);

                        if (SteinSceneManager.GetInstance().sceneType == SceneType.FlyScene)
                        {
                            SteinSceneCamManager.GetInstance().RoleCamera.AutoManualRotate(45);
                        }
                        if (autoGotoArrived != null)
                        {
                            autoGotoArrived.Invoke(navSession);
                        }
                        return; // 在SetMoveState中有自动寻路导致进入了下一次的寻路
                    }
                    else return;
                }

                Vector3 moveDir = Vector3.zero;
                if (curWaypoint < _VectorPath.Count)
                {
                    // The direction includes height, so slopes are followed in 3D.
                    moveDir = (_VectorPath[curWaypoint] - mTransform.position).normalized;
                }
                // Turn rate 3 in fly scenes and 14 elsewhere.
                RotateTowards(moveDir, SteinSceneManager.GetInstance().sceneType == SceneType.FlyScene ? 3 : 14);

                float dot = Vector3.Dot(mTransform.forward.normalized, moveDir);
                // Speed scales with how well the facing lines up with the route. At 60° off it is
                // half speed, and facing away gives zero, so the character turns in place first.
                float delta2 = Mathf.Max(0.0f, speed.Obfuscated * dot * Time.deltaTime);
                if (RoleCharacter.GetInstance().InSwim)
                {
                    //在游泳状态，就减半寻路的速度。
                    delta2 *= 0.5f;
                }


                // Outside fly scenes, an obstacle within one unit ahead ends the route, and
                // arrival is reported with null instead of the session.
                if (SteinSceneManager.GetInstance().sceneType != SceneType.FlyScene && CheckObstacle(mTransform.forward))
                {
                    ReleasePath(true);
                    SetMoveState(SteinMoveState.Idle);
                    if (autoGotoArrived != null)
                    {
                        autoGotoArrived.Invoke(null);
                    }
                    return; // 在SetMoveState中有自动寻路导致进入了下一次的寻路
                }

                Vector3 d = delta2 * moveDir;
                Vector3 curPos = mTransform.position;
                curPos += d;
                Vector3 nextPos = curPos;
                // If the step lands off the walkable ground, the nearest NavMesh point within 5
                // units, then within 100, is used instead. In both branches the move is taken only
                // if the ground height changes by less than 1 unit; otherwise the character stays
                // where it is this frame.
                if (!IsPosWalkable(curPos))
                {
                    NavMeshHit nearHit = new NavMeshHit();
                    bool GetPosIsWalkable = NavMesh.SamplePosition(curPos, out nearHit, 5f, NavMesh.AllAreas);
                    if (!GetPosIsWalkable)
                        GetPosIsWalkable = NavMesh.SamplePosition(curPos, out nearHit, 100f, NavMesh.AllAreas);
                    if (GetPosIsWalkable)
                    {
                        var resultPos = RaycastPosition(nearHit.position, nearHit.position.y);

                        var resultDis = Mathf.Abs(resultPos.y - mTransform.position.y);
                        if (resultDis < 1)
                        {
                            mTransform.position = resultPos;
                            UpdateNormal(mTransform);
                        }
                    }
                }
                else
                {
                    var resultPos = RaycastPosition(curPos, curPos.y);
                    var resultDis = Mathf.Abs(resultPos.y - mTransform.position.y);
                    //除去不可以移动和高度变化过大的情况
                    if (resultDis < 1)
                    {
                        mTransform.position = resultPos;
                        UpdateNormal(mTransform);
                    }
                }

                // Catches overshoot: if this frame's step raised the distance to the waypoint,
                // while it is still within five times the threshold, the waypoint is taken as
                // passed. For example, threshold 0.32, 0.5 before the step and 0.6 after, so it
                // advances.
                if (!forward)
                {
                    //	如果距下一节点更近,更新目的节点。
                    float newDistSqr = 0.0f;
                    try
                    {
                        Vector3 delta1 = _VectorPath[curWaypoint] - mTransform.position;
                        Vector3 normalizedDelta1 = delta1.normalized;
                        delta1.y = 0.0f;
                        newDistSqr = delta1.magnitude;
                    }
                    catch
                    {
                        ReleasePath(true);
                        SetMoveState(SteinMoveState.Idle);
                        if (SteinSceneManager.GetInstance().sceneType == SceneType.FlyScene)
                        {
                            SteinSceneCamManager.GetInstance().RoleCamera.AutoManualRotate(45);
                        }
                        return;
                    }
                    if (delta2 > 0f && newDistSqr >= distSqr && newDistSqr < nextWaypointDistance * 5f)
                    {
                        forward = true;
                        curWaypoint++;
                        if (updateSmallMapData != null)
                            updateSmallMapData(_VectorPath, curWaypoint);

                        if (curWaypoint >= _VectorPath.Count)
                        {
                            ReleasePath(false);
                            SetMoveState(SteinMoveState.Idle);
                            if (SteinSceneManager.GetInstance().sceneType == SceneType.FlyScene)
                            {
                                SteinSceneCamManager.GetInstance().RoleCamera.AutoManualRotate(45);
                            }
                            if (autoGotoArrived != null)
                            {
                                autoGotoArrived.Invoke(navSession);
                            }
                            return; // 在SetMoveState中有自动寻路导致进入了下一次的寻路
                        }
                        else return;
                    }
                }
            }
        }

        #region SteinTPMoveController member
        public void Update()
        {
            // Order each frame: choose a mode from directMoveDir, run one step of that mode, then
            // advance the idle timer.
            if (NeedDirMove)
            {
                if (!mIsDirectMove)
                {
                    // In fly scenes, direct movement waits until the role camera no longer needs
                    // to rotate and no route is running; in other scenes it starts at once and
                    // overrides a route.
                    if ((SteinSceneManager.GetInstance().sceneType != SceneType.FlyScene) || (SteinSceneManager.GetInstance().sceneType == SceneType.FlyScene && !SteinSceneCamManager.GetInstance().RoleCamera.needRotate && !IsPathMove))
                    {
                        BeginDirectMove();
                    }
                }
            }
            else
            {
                if (mIsDirectMove)
                {
                    EndDirectMove();
                }
            }

            if (mIsDirectMove)
            {
                if (SteinSceneManager.GetInstance().sceneType == SceneType.FlyScene)
                {
                    UpdateDirectMoveNoRotate();
                }
                else
                {
                    UpdateDirectMove();
                }
            }
            else
            {
                UpdatePathMove();
            }
            // The idle timer only runs while a delegate is set, and it fires after each period of
            // over 60 seconds without movement.
            if (IdleStateDele != null)
            {
                idleTime += Time.deltaTime;
                if (idleTime > 60)
                {
                    idleTime = 0.0f;
                    IdleStateDele();
                }
            }
        }

        #region DirField

        protected bool NeedDirMove
        {
            get
            {
                // Any nonzero length counts, however small.
                return directMoveDir.magnitude > 0f;
            }
        } 

        #endregion
     

        public override bool IsPathMove
        {
            get
            {
                return mIsPathMove;
            }
        }

        protected void BeginDirectMove()
        {
            if (!mIsDirectMove)
            {
                // Nothing happens if CanMove is false; Update then tries again on the next frame.
                // The session is cancelled, but any loaded route is kept until EndDirectMove
                // clears mIsPathMove.
                if (CanMove())
                {
                    idleTime = 0.0f;
                    navSession = null;
                    mIsDirectMove = true;

                    SetMoveState(SteinMoveState.Moving);
                    // Camera auto-rotation speed: 360 in fly scenes and 22.5 elsewhere.
                    SteinSceneCamManager.GetInstance().AutoRotateCamera(SteinSceneManager.GetInstance().sceneType == SceneType.FlyScene ? 360 : 22.5f);
                    if (playerMoveByDir != null)
                        playerMoveByDir(true);
                }
            }
        }
 
        protected void EndDirectMove()
        {
            // Cleared unconditionally so an interrupted route doesn't resume when direct movement
            // stops.
            mIsPathMove = false;

            if (mIsDirectMove == true)
            {
                mIsDirectMove = false;

                SetMoveState(SteinMoveState.Idle);

                SteinSceneCamManager.GetInstance().StopAutoRotateCamera();

                // Resetting the destination here lets a later MoveToPoint near this spot count as
                // a new target.
                mPathDest = mTransform.position;
                if (playerMoveByDir != null)
                    playerMoveByDir(false);
            }
        }

        protected bool IsPosWalkable(Vector3 pos)
        {
            RaycastHit hit;
            // Casts down from centerOffset above pos onto the ground layer. The hit counts as
            // walkable only if it lies within 0.1 units horizontally of the nearest NavMesh point
            // within 5 units; for example, an offset of (0.05, 0.05) gives 0.005 < 0.01, so it is
            // walkable.
            bool r = Physics.Raycast(pos + Vector3.up * centerOffset, -Vector3.up, out hit, Mathf.Infinity, groundMask);
            if (r)
            {
                {
                    NavMeshHit h = new NavMeshHit();
                    if (NavMesh.SamplePosition(hit.point, out h, 5f, NavMesh.AllAreas))
                    {
                        Vector3 dis = hit.point - h.position;
                        dis.y = 0f;
                        if (dis.sqrMagnitude < 0.01f)
                        {
                            return true;
                        }

                        return false;
                    }
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        bool CheckObstacle(Vector3 moveDir)
        {
            RaycastHit raycastHit;
            // Ray of length 1 from the transform's current position, tested against obstacleMask
            // only.
            Ray ray = new Ray(transform.position, moveDir);
            bool r = Physics.Raycast(ray, out raycastHit, 1, obstacleMask);
            if (r)
            {
                return true;
            }
            return false;
        }

        protected void UpdateDirectMove()
        {
            if (!CanMove()) return;

            // Unlike the fly-scene variant, an obstacle ends direct movement outright.
            if (CheckObstacle(directMoveDir.normalized))
            {
                EndDirectMove();
                return;
            }

            idleTime = 0f;

            // The target uses the raw input vector, so its length shapes the steering direction
            // only through this offset.
            Vector3 tagetPos = mTransform.position + directMoveDir;
            // The current position is snapped to the ground first, which also refreshes upNormal
            // before the tilt update.
            mTransform.position = RaycastPosition(mTransform.position, mTransform.position.y);
            UpdateNormal(mTransform);
            Vector3 temDir = tagetPos - mTransform.position;
            Vector3 temDirNormalizd = temDir.normalized;

            if (moveState == SteinMoveState.Moving)
            {
                float dot = Vector3.Dot(temDir, refForward) + 0.1f;
                temDir.y = 0;
                // The flattened input is crossed with the current up, so the character faces the
                // input while keeping its terrain tilt.
                temDir.Normalize();
                var up = mTransform.up;
                var right = Vector3.Cross(temDir, up);
                var forward = Vector3.Cross(up, right);

                mTransform.rotation = Quaternion.LookRotation(forward, up);

                // Per-frame step with one multiplier, the first match winning: pseudo-flight ×1.3,
                // gliding ×0, swimming ×0.5. For example, speed 5 at 0.02 s gives 0.1, or 0.05
                // while swimming.
                float delta = speed.Obfuscated * Time.deltaTime;
                if (RoleCharacter.GetInstance().ExternalMoveManager.IsInFly)
                {
                    //伪飞行状态，在客户端上还是走算了。
                    delta *= 1.3f;
                }
                else if (RoleCharacter.GetInstance().IsGlide)
                {
                    delta = 0;
                }
                else if ((RoleCharacter.GetInstance().InSwim))
                {
                    //在游泳状态，就减半寻路的速度。
                    delta *= 0.5f;
                }

                Vector3 d = delta * temDirNormalizd;
                Vector3 curPos = mTransform.position;

                // Height cases when |height| > 1: below -0.8, between 0.8 and 2, or above 30, the
                // step needs a NavMesh path from here to the next point or the frame is skipped;
                // from 2 to 30 the character dismounts, steps and starts a JumpDown fall. For
                // example, 5 falls, while 1.5 or -3 needs a path.
                float height = MoveUtils.GetCurrentHeight(curPos + d);

                if (!MoveUtils.IgnoreGravity && Mathf.Abs(height) > 1f)
                {
                    if (height < -0.8f || (height > 0.8f && height < 2f) || height > 30)
                    {
                        _AgentPath.ClearCorners();
                        if (!NavMesh.CalculatePath(curPos, curPos + d, NavMesh.AllAreas, _AgentPath))
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (height >= 2f && height <= 30f)
                        {
                            if (RoleCharacter.GetInstance().hasMount)
                            {
                                RoleCharacter.GetInstance().SendMountRideReq(false);
                            }
                            mTransform.position += d;
                            Hashtable ht = new Hashtable();
                            ht.Add("MoveToFall", true);
                            RoleCharacter.GetInstance().StartExternMove(ExternalMoveType.JumpDown, ht);
                            return;
                        }
                    }
                }
                //设置模型的坐标，
                curPos += d;
                // Placement: off walkable ground and not flying, the nearest NavMesh point within
                // 5, then 100, is used unless gravity is ignored. Off walkable ground while flying
                // in the sky, a 5-unit ray ahead against a fixed layer blocks the step. Otherwise
                // the step is snapped to the ground, with no height-change limit as in path moves.
                bool b = IsPosWalkable(curPos);
                if (!b && !RoleCharacter.GetInstance().ExternalMoveManager.IsInFly)
                {
                    if (!MoveUtils.IgnoreGravity)
                    {
                        NavMeshHit nearHit = new NavMeshHit();
                        bool GetPosIsWalkable = NavMesh.SamplePosition(curPos, out nearHit, 5f, NavMesh.AllAreas);
                        if (!GetPosIsWalkable)
                            GetPosIsWalkable = NavMesh.SamplePosition(curPos, out nearHit, 100f, NavMesh.AllAreas);
                        if (GetPosIsWalkable)
                        {
                            var dis = nearHit.position;
                            mTransform.position = RaycastPosition(nearHit.position, nearHit.position.y);
                            UpdateNormal(mTransform);
                        }
                    }
                }
                else if (!b && RoleCharacter.GetInstance().ExternalMoveManager.IsInSky)
                {
                    if (Physics.Raycast(mTransform.position, temDirNormalizd, out var hitInfo, 5f, 1 << 25))
                    {
                        Debug.LogWarning("flay collide");
                    }
                    else
                    {
                        mTransform.position = RaycastPosition(curPos, curPos.y);
                        UpdateNormal(mTransform);
                    }

                }
                else
                {
                    mTransform.position = RaycastPosition(curPos, curPos.y);
                    UpdateNormal(mTransform);
                }
            }
        }
        /// <summary>
        /// Fly-scene variant: the facing isn't changed, and when blocked the character slides along
        /// a world axis instead of stopping.
        /// </summary>
        protected void UpdateDirectMoveNoRotate()
        {
            if (!CanMove()) return;

            Vector3 dir = directMoveDir.normalized;

            if (CheckObstacle(dir))
            {
                bool calAllowDir = false;
                if (moveState == SteinMoveState.Moving)
                {
                    //X的方向获取可运动的方向
                    if (Mathf.Abs(dir.x) > 0 && !CheckObstacle(Vector3.right * dir.x))
                    {
                        directMoveDir = Vector3.right * dir.x;
                        calAllowDir = true;
                    }
                    if (!calAllowDir && Mathf.Abs(dir.z) > 0 && !CheckObstacle(Vector3.forward * dir.z))
                    {
                        directMoveDir = Vector3.forward * dir.z;
                        calAllowDir = true;
                    }
                }
                // 操控摇杆移动不能移动时 不能由摇杆上的方向过渡 避免卡顿
                if (!calAllowDir)
                {
                    return;
                }
            }

            idleTime = 0f;

            Vector3 tagetPos = mTransform.position + directMoveDir;
            mTransform.position = RaycastPosition(mTransform.position, mTransform.position.y);
            UpdateNormal(mTransform);
            Vector3 temDir = tagetPos - mTransform.position;
            Vector3 temDirNormalizd = temDir.normalized;

            if (moveState == SteinMoveState.Moving)
            {
                float dot = Vector3.Dot(temDir, refForward) + 0.1f;

                float delta = speed.Obfuscated * Time.deltaTime;
                if (RoleCharacter.GetInstance().ExternalMoveManager.IsInFly)
                {
                    //伪飞行状态，在客户端上还是走算了。
                    delta *= 1.3f;
                }
                else if (RoleCharacter.GetInstance().IsGlide)
                {
                    delta = 0;
                }
                else if ((RoleCharacter.GetInstance().InSwim))
                {
                    //在游泳状态，就减半寻路的速度。
                    delta *= 0.5f;
                }

                Vector3 d = delta * temDirNormalizd;
                Vector3 curPos = mTransform.position;

                float height = MoveUtils.GetCurrentHeight(curPos + d);

                if (!MoveUtils.IgnoreGravity && Mathf.Abs(height) > 1f)
                {
                    // Unlike UpdateDirectMove, these heights never try a NavMesh path; the frame
                    // is simply skipped.
                    if (height < -0.8f || (height > 0.8f && height < 2f) || height > 30)
                    {
                        return;
                    }
                    else
                    {
                        if (height >= 2f && height <= 30f)
                        {
                            if (RoleCharacter.GetInstance().hasMount)
                            {
                                RoleCharacter.GetInstance().SendMountRideReq(false);
                            }
                            mTransform.position += d;
                            Hashtable ht = new Hashtable();
                            ht.Add("MoveToFall", true);
                            RoleCharacter.GetInstance().StartExternMove(ExternalMoveType.JumpDown, ht);
                            return;
                        }
                    }
                }
                //设置模型的坐标，
                curPos += d;
                bool b = IsPosWalkable(curPos);
                if (!b && !RoleCharacter.GetInstance().ExternalMoveManager.IsInFly)
                {
                    if (!MoveUtils.IgnoreGravity)
                    {
                        NavMeshHit nearHit = new NavMeshHit();
                        bool GetPosIsWalkable = NavMesh.SamplePosition(curPos, out nearHit, 5f, NavMesh.AllAreas);
                        if (!GetPosIsWalkable)
                            GetPosIsWalkable = NavMesh.SamplePosition(curPos, out nearHit, 100f, NavMesh.AllAreas);
                        if (GetPosIsWalkable)
                        {
                            var dis = nearHit.position;
                            mTransform.position = RaycastPosition(nearHit.position, nearHit.position.y);
                            UpdateNormal(mTransform);
                        }
                    }
                }
                else if (!b && RoleCharacter.GetInstance().ExternalMoveManager.IsInSky)
                {
                    if (Physics.Raycast(mTransform.position, temDirNormalizd, out var hitInfo, 5f, 1 << 25))
                    {
                        Debug.LogWarning("flay collide");
                    }
                    else
                    {
                        mTransform.position = RaycastPosition(curPos, curPos.y);
                        UpdateNormal(mTransform);
                    }

                }
                else
                {
                    mTransform.position = RaycastPosition(curPos, curPos.y);
                    UpdateNormal(mTransform);
                }
            }
        }

        #region  ManulaMoveProperty
        public override bool IsManualMoving
        {
            get
            {
                return mIsDirectMove;
            }
        }
        public override Vector3 ManualDir
        {
            get
            {
                // Normalized, so the length of the input is hidden from callers.
                return directMoveDir.normalized;
            }
        }

        #endregion
        #endregion
        public void SetCameraTransform(Transform obj)
        {
            cameraTransform = obj;
        }

        /// <summary>
        /// Read straight from cameraTransform, so it needs Init to have found a main camera or
        /// SetCameraTransform to have been called.
        /// </summary>
        protected Vector3 refForward { get { return cameraTransform.forward; } }

        #region 计算高度 角度
        private Vector3 RaycastPosition(Vector3 position, float lasty)
        {
            // Reset first, so a missed ray leaves a flat normal rather than an old one.
            upNormal = Vector3.up;
            if (MoveUtils.IgnoreGravity)
                return position;

            tempVector = position;
            if (raycastingForGroundPlacement)
            {
                RaycastHit hit;
                // The ray starts 1 unit above the point, or at 3000 when y is exactly 0, which is
                // treated as an unknown height.
                float offset = position.y + 1;
                if (position.y == 0)
                {
                    offset = 3000f;
                }
                if (Physics.Raycast(new Vector3(position.x, offset, position.z), -Vector3.up, out hit, Mathf.Infinity, groundMask)
                    )
                {
                    position = hit.point;
                    upNormal = hit.normal;
                    // The second layer only overrides the height; the ground normal is kept.
                    if (useModulePrivew)
                    {
                        if (Physics.Raycast(tempVector + Vector3.up * offset, -Vector3.up, out hit, Mathf.Infinity, 1 << 30))
                        {
                            position.y = hit.point.y;
                        }
                    }
                }
                else
                {
                    if (useModulePrivew && Physics.Raycast(tempVector + Vector3.up * offset, -Vector3.up, out hit, Mathf.Infinity, 1 << 30)) 
                    {
                        position.y = hit.point.y;
                        upNormal = hit.normal;
                    }
                }
            }
            return position;
        }
        private void UpdateNormal(Transform pT)
        {
            // canCaculateNormalUp comes from the base class; when it returns false the rotation is
            // left untouched.
            if (!canCaculateNormalUp())
            {
                return;
            }
            var up = Vector3.zero;
            // Blends up toward the ground normal, then rebuilds forward at right angles to it so
            // LookRotation keeps the heading.
            up = Vector3.Lerp(pT.up, upNormal, mNormalLerp);

            var forward = pT.forward;
            var right = Vector3.Cross(forward, up);
            forward = Vector3.Cross(up, right);
            pT.rotation = Quaternion.LookRotation(forward, up);
        }
        /// <summary>
        /// Applies upNormal in full with no blending, or world up when normal tilting is not
        /// allowed.
        /// </summary>
        public override void ReCaculateNoramlUp()
        {
            if (mTransform != null)
            {
                if (canCaculateNormalUp())
                {
                    var forward = mTransform.forward;
                    var right = Vector3.Cross(forward, upNormal);
                    forward = Vector3.Cross(upNormal, right);
                    mTransform.rotation = Quaternion.LookRotation(forward, upNormal);
                }
                else
                {
                    var forward = mTransform.forward;
                    var right = Vector3.Cross(forward, Vector3.up);
                    forward = Vector3.Cross(Vector3.up, right);
                    mTransform.rotation = Quaternion.LookRotation(forward, Vector3.up);
                }
            }
        }
        private Vector3 GetGroundPos(Vector3 pos)
        {
            RaycastHit hit;
            // Casts from 5 units above. A y of exactly 0 is treated as unknown: the first cast
            // starts at 3000, and a second starts 2 below that hit to find a lower surface. For
            // example, a roof hit at 40 leads to a cast from 38 that finds the floor at 10. If the
            // second cast misses, the first hit is used.
            float offset = pos.y + 5f;
            bool need = false;
            if (pos.y == 0)
            {
                offset = 3000f;
                need = true;
            }
            if (Physics.Raycast(new Vector3(pos.x, offset, pos.z), -Vector3.up, out hit, Mathf.Infinity, groundMask))
            {
                if (need)
                {
                    offset = hit.point.y - 2f;
                    if (Physics.Raycast(new Vector3(pos.x, offset, pos.z), -Vector3.up, out hit, Mathf.Infinity, groundMask))
                    {
                        upNormal = hit.normal;
                        return hit.point;
                    }
                }
                upNormal = hit.normal;
                return hit.point;
            }
            else
            {
                // With no ground below, the nearest NavMesh point within 10, then 1000, is snapped
                // to the ground; if none is found, the input comes back unchanged.
                NavMeshHit h = new NavMeshHit();
                bool GetPosIsWalkable = NavMesh.SamplePosition(pos, out h, 10f, NavMesh.AllAreas);
                if (!GetPosIsWalkable)
                    GetPosIsWalkable = NavMesh.SamplePosition(pos, out h, 1000f, NavMesh.AllAreas);

                if (GetPosIsWalkable)
                {
                    var resultPos = RaycastPosition(h.position, h.position.y);

                    return resultPos;
                }
            }
            return pos;
        }
        #endregion
    }
}
