/*
 * Dashes a character along a horizontal line toward a target point at a fixed speed, grounding
 * each step, until it gets near the target, passes it or its time limit runs out. StartMove must
 * run before FrameUpdate because it sets the target, timer and velocity. FrameUpdate ends the move
 * by requesting a position sync and snapping to the target, while StopMove only snaps.
 */
using System.Collections;
using LormeZa.Move;
using UnityEngine;

public class ShiftExternalMove : ACharacterExternalMoveControllerBase
{
    private bool mIsDone;
    private Vector3 mLastPos;
    private Vector3 mTargetPos;
    private float countDown;
    private Vector3 dir;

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
		mTargetPos = (Vector3)paramHashTable["targetPos"];
		mLastPos = moveTrans.position;
		// totalTime and speed must be boxed ints or these unboxing casts throw; totalTime is in
		// milliseconds, so 2000 gives a 2-second limit.
		countDown = (int)paramHashTable["totalTime"] / 1000f;
		dir = mTargetPos - mLastPos;
		dir.y = 0;
		dir = dir.normalized * (int)paramHashTable["speed"];
		
	}

	public override void StopMove()
	{
		moveTrans.position = mTargetPos;
	}

    public override void FrameUpdate(float deltaTime)
    {
        if (mIsDone)
        {
            return;
        }
        countDown -= Time.deltaTime;
        if (countDown <= 0)
        {
            InvokeOnNeedPosSync();
            mIsDone = true;
            moveTrans.position = mTargetPos;
            return;
        }
        Vector3 newPos = Time.deltaTime *dir;
        newPos += mLastPos;
        newPos = MoveUtils.RaycastPosition(newPos, 1);

        Vector3 testDir = (mTargetPos - moveTrans.position).normalized;
        // A negative dot product means the character already lies past the target along the dash,
        // so the move finishes instead of overshooting further.
        if (Vector3.Distance(mTargetPos,moveTrans.position) < 0.5f || Vector3.Dot(dir.normalized, testDir.normalized) < 0)
        {
        	mIsDone = true;
            InvokeOnNeedPosSync();
	        moveTrans.position = mTargetPos;
	    }
	    else
	    {
	    	moveTrans.position = newPos;
	    	mLastPos = newPos;
	    }
    }

	public void OnDisable()
	{
	}

}
