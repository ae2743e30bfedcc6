using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Carries the character forward at "speed" units a second, along the way it faces, until the
/// glide is stopped.
/// </summary>
public class GlideExternalMove : ACharacterExternalMoveControllerBase
{
    private bool mGliding;
    private float mSpeed;

    public override bool IsDone
    {
        get { return !mGliding; }
    }

    public override bool CanMove
    {
        get { return true; }
    }

    public override void StartMove(Hashtable paramHashTable)
    {
        mSpeed = paramHashTable.ContainsKey("speed") ? Convert.ToSingle(paramHashTable["speed"]) : 0f;
        mGliding = true;
    }

    public override void StopMove()
    {
        if (mGliding)
        {
            mGliding = false;
            InvokeOnNeedPosSync();
        }
    }

    public override void FrameUpdate(float deltaTime)
    {
        if (!mGliding)
            return;
        Vector3 forward = moveTrans.forward;
        forward.y = 0;
        moveTrans.position += forward.normalized * mSpeed * deltaTime;
    }
}
