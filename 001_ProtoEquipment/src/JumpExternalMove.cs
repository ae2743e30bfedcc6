using System;
using System.Collections;
using LormeZa.Move;
using UnityEngine;

/// <summary>
/// Vertical moves. A jump raises ("isUp") or lowers the view by "offset" over "totalTime"
/// milliseconds; a knock-up ("speed", "time" in milliseconds) rises at speed for half the time
/// and comes back down; "MoveToFall" drops the character from where it is onto the ground under
/// gravity.
/// </summary>
public class JumpExternalMove : ACharacterExternalMoveControllerBase
{
    public const float G = 9.8f;

    private bool mIsDone = true;
    private bool mFall;
    private bool mKnockUp;
    private float mFrom;
    private float mTo;
    private float mHeight;
    private float mDuration;
    private float mElapsed;
    private float mFallSpeed;
    private Vector3 mGroundPos;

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
        mIsDone = false;
        mElapsed = 0;
        mFall = paramHashTable.ContainsKey("MoveToFall");
        mKnockUp = !mFall && paramHashTable.ContainsKey("time");
        if (mFall)
        {
            mFallSpeed = 0;
            MoveUtils.GetFallingPos(moveTrans.position, out mGroundPos);
            return;
        }

        mFrom = moveTrans.localPosition.y;
        if (mKnockUp)
        {
            mDuration = Convert.ToSingle(paramHashTable["time"]) / 1000f;
            mHeight = Convert.ToSingle(paramHashTable["speed"]) * mDuration / 2f;
            mTo = mFrom;
            return;
        }
        float offset = paramHashTable.ContainsKey("offset") ? Convert.ToSingle(paramHashTable["offset"]) : 0f;
        bool isUp = paramHashTable.ContainsKey("isUp") && (bool)paramHashTable["isUp"];
        mTo = isUp ? mFrom + offset : mFrom - offset;
        mDuration = paramHashTable.ContainsKey("totalTime") ? Convert.ToSingle(paramHashTable["totalTime"]) / 1000f : 0f;
    }

    /// <summary>The landing point of the fall, as the server has it.</summary>
    public void SetGroundPos(Vector3 pos)
    {
        mGroundPos = pos;
    }

    public override void StopMove()
    {
        if (!mIsDone && mFall)
            moveTrans.position = mGroundPos;
        mIsDone = true;
    }

    public override void FrameUpdate(float deltaTime)
    {
        if (mIsDone)
            return;

        if (mFall)
        {
            mFallSpeed += G * deltaTime;
            Vector3 pos = moveTrans.position;
            pos.y -= mFallSpeed * deltaTime;
            if (pos.y <= mGroundPos.y)
            {
                pos = mGroundPos;
                mIsDone = true;
            }
            moveTrans.position = pos;
            if (mIsDone)
                InvokeOnNeedPosSync();
            return;
        }

        mElapsed += deltaTime;
        float t = mDuration > 0 ? Mathf.Clamp01(mElapsed / mDuration) : 1f;
        Vector3 local = moveTrans.localPosition;
        // A knock-up follows a parabola that peaks at mHeight halfway through.
        local.y = mKnockUp ? mFrom + mHeight * 4f * t * (1f - t) : Mathf.Lerp(mFrom, mTo, t);
        moveTrans.localPosition = local;
        if (t >= 1f)
            mIsDone = true;
    }
}
