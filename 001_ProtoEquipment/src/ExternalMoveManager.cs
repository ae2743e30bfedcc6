/*
 * Runs a character's external moves: StartMove gets or creates the controller for the move type,
 * picks which transform it moves and records the type as running, and Update advances every
 * running controller each frame and drops those that are done. Controllers are components added to
 * this same object and cached per type. Their position-sync requests are passed on through
 * OnNeedPosSync. A server position received during a cinema is held and applied by Update once the
 * cinema ends, provided Init has given an owner.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs the external moves of one character (shifts, jumps, falls, glides, knock-backs): one
/// controller per ExternalMoveType, created on first use on the character's view object, updated
/// every frame until it is done or stopped.
/// </summary>
public class ExternalMoveManager : MonoBehaviour
{
    /// <summary>
    /// Re-raised for any controller created by GetController, so subscribers hear from every move
    /// type through this one event.
    /// </summary>
    public event SteinSimpleDele OnNeedPosSync;

    private XBActorCharacter mOwner;
    /// <summary>
    /// Entries are never removed. Types that share a class still get separate components; Jump and
    /// JumpDown each add their own JumpExternalMove.
    /// </summary>
    private Dictionary<ExternalMoveType, ACharacterExternalMoveControllerBase> mControllers = new Dictionary<ExternalMoveType, ACharacterExternalMoveControllerBase>();
    /// <summary>
    /// Running move types in start order. StartMove removes a type before adding it, so each type
    /// appears at most once.
    /// </summary>
    private List<ExternalMoveType> mActive = new List<ExternalMoveType>();
    private ProtoRole.C0609_RoleChangePointNotifyMessage mPendingRolePos;

    public void Init(XBActorCharacter owner)
    {
        mOwner = owner;
    }

    public bool IsMoving(ExternalMoveType type)
    {
        return mActive.Contains(type);
    }

    /// <summary>Rising or flying a jump.</summary>
    public bool IsInFly
    {
        get { return IsMoving(ExternalMoveType.Jump) || IsMoving(ExternalMoveType.JumpShift); }
    }

    public bool IsInGlide
    {
        get { return IsMoving(ExternalMoveType.Glide); }
    }

    /// <summary>Coming down from a jump or a height.</summary>
    public bool isFalling
    {
        get { return IsMoving(ExternalMoveType.JumpDown); }
    }

    /// <summary>Off the ground in any way.</summary>
    public bool IsInSky
    {
        get { return IsInFly || IsInGlide || isFalling || IsMoving(ExternalMoveType.JumpOut) || IsMoving(ExternalMoveType.HitToFly); }
    }

    /// <summary>While the character is in the air its height is not snapped to the ground.</summary>
    public bool BlocksRaycastY
    {
        get { return IsInSky; }
    }

    /// <summary>Some running move forbids walking.</summary>
    public bool CanNotMove
    {
        get
        {
            for (int i = 0; i < mActive.Count; i++)
            {
                // One running controller that reports CanMove false is enough to block walking.
                if (!mControllers[mActive[i]].CanMove)
                    return true;
            }
            return false;
        }
    }

    public void StartMove(ExternalMoveType type, Hashtable paramHash = null, bool onlyView = false)
    {
        ACharacterExternalMoveControllerBase controller = GetController(type);
        if (controller == null)
            return;
        Transform view = ViewTransform();
        // Jump, HitToFly, and a JumpDown whose parameters are null or lack "MoveToFall" move only
        // the view child, so the root keeps its place. A JumpDown with "MoveToFall" moves the
        // root. With no view, the root is used.
        bool viewMove = onlyView || type == ExternalMoveType.Jump || type == ExternalMoveType.HitToFly
            || (type == ExternalMoveType.JumpDown && (paramHash == null || !paramHash.ContainsKey("MoveToFall")));
        controller.SetMoveTransform(viewMove && view != null ? view : transform);
        // Restarting a running type moves it to the end of the list instead of listing it twice.
        mActive.Remove(type);
        mActive.Add(type);
        // A null table becomes an empty one, so controllers always get a table to read.
        controller.StartMove(paramHash ?? new Hashtable());
    }

    public void StopMove()
    {
        // Stops the newest move first. Each call removes one entry, so the loop ends.
        while (mActive.Count > 0)
            StopMoveByType(mActive[mActive.Count - 1]);
    }

    public void StopMoveByType(ExternalMoveType type)
    {
        // StopMove is called only for a type that was running; an idle type is ignored.
        if (mActive.Remove(type))
            mControllers[type].StopMove();
    }

    /// <summary>The server's landing point of a fall in progress.</summary>
    public void SetFallingPos(float x, float y, float z)
    {
        ACharacterExternalMoveControllerBase controller;
        // The point is used only if a JumpDown controller already exists; before the first fall it
        // is dropped.
        if (mControllers.TryGetValue(ExternalMoveType.JumpDown, out controller) && controller is JumpExternalMove)
            (controller as JumpExternalMove).SetGroundPos(new Vector3(x, y, z));
    }

    /// <summary>
    /// A position the server sets while a cinema plays is kept and applied once the cinema ends.
    /// </summary>
    public void ProcessRolePos(ProtoRole.C0609_RoleChangePointNotifyMessage resp)
    {
        mPendingRolePos = resp;
    }

    void Update()
    {
        float deltaTime = Time.deltaTime;
        // The index advances only when nothing was removed, so the entry after a removed one is
        // not skipped. Finished controllers stay cached.
        for (int i = 0; i < mActive.Count; )
        {
            ExternalMoveType type = mActive[i];
            ACharacterExternalMoveControllerBase controller = mControllers[type];
            controller.FrameUpdate(deltaTime);
            if (controller.IsDone)
                mActive.RemoveAt(i);
            else
                ++i;
        }

        // The held position waits while a cinema plays and until Init set an owner. SetPos gets
        // only x and z.
        if (mPendingRolePos != null && mOwner != null && !CinemaManager.instance.IsPlaying())
        {
            mOwner.SetPos(mPendingRolePos.x, mPendingRolePos.z);
            mOwner.SetDir(mPendingRolePos.dir);
            mPendingRolePos = null;
        }
    }

    private ACharacterExternalMoveControllerBase GetController(ExternalMoveType type)
    {
        ACharacterExternalMoveControllerBase controller;
        if (mControllers.TryGetValue(type, out controller))
            return controller;
        switch (type)
        {
            case ExternalMoveType.Shift:
            case ExternalMoveType.JumpShift:
            case ExternalMoveType.HitToBack:
                controller = gameObject.AddComponent<ShiftExternalMove>();
                break;
            case ExternalMoveType.Jump:
            case ExternalMoveType.JumpDown:
            case ExternalMoveType.HitToFly:
                controller = gameObject.AddComponent<JumpExternalMove>();
                break;
            case ExternalMoveType.JumpOut:
                controller = gameObject.AddComponent<JumpOutExternalMove>();
                break;
            case ExternalMoveType.Glide:
                controller = gameObject.AddComponent<GlideExternalMove>();
                break;
            default:
                // For an unknown type StartMove returns without changing the running list.
                Debug.LogError("No external move for " + type);
                return null;
        }
        // Subscribed once, when the controller is created, so each sync request is forwarded once.
        controller.OnNeedPosSync += HandleOnNeedPosSync;
        mControllers[type] = controller;
        return controller;
    }

    private Transform ViewTransform()
    {
        if (mOwner == null || mOwner.CharacterView == null || mOwner.CharacterView._mainCreatureView == null)
            return null;
        return mOwner.CharacterView._mainCreatureView.transform;
    }

    private void HandleOnNeedPosSync()
    {
        if (OnNeedPosSync != null)
            OnNeedPosSync();
    }
}
