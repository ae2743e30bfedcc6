/*
 * Moves the character in a straight line from start to end, then asks for a position sync;
 * stopping early snaps it to the end, so the move finishes at the end position.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Carries the character from "startPosition" to "endPosition" in "totalTime" seconds.
/// </summary>
public class JumpOutExternalMove : ACharacterExternalMoveControllerBase
{
    private bool mIsDone = true;
    private Vector3 mStart;
    private Vector3 mEnd;
    private float mDuration;
    private float mElapsed;

    public override bool IsDone
    {
        get { return mIsDone; }
    }

    public override bool CanMove
    {
        get { return false; }
    }

    public override void StartMove(Hashtable paramHashTable)
    {
        mStart = (Vector3)paramHashTable["startPosition"];
        mEnd = (Vector3)paramHashTable["endPosition"];
        // Not divided by 1000, so it is in deltaTime's unit.
        mDuration = Convert.ToSingle(paramHashTable["totalTime"]);
        mElapsed = 0;
        mIsDone = false;
    }

    public override void StopMove()
    {
        if (!mIsDone)
        {
            moveTrans.position = mEnd;
            mIsDone = true;
            InvokeOnNeedPosSync();
        }
    }

    public override void FrameUpdate(float deltaTime)
    {
        if (mIsDone)
            return;
        mElapsed += deltaTime;
        // A time of zero or less gives t = 1, so the first frame lands on the end; with a time of
        // 0.5, 0.25 elapsed gives t = 0.5, halfway.
        float t = mDuration > 0 ? Mathf.Clamp01(mElapsed / mDuration) : 1f;
        moveTrans.position = Vector3.Lerp(mStart, mEnd, t);
        if (t >= 1f)
        {
            mIsDone = true;
            InvokeOnNeedPosSync();
        }
    }
}
