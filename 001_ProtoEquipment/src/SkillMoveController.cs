/*
 * Drives a character by its animator's root motion: each frame the animator's position delta is
 * applied and grounded, but only when the next point is walkable. IsDone is always false, so the
 * move lasts until stopped, and disabling the component requests a position sync.
 */
using System.Collections;
using LormeZa.Move;
using UnityEngine;

public class SkillMoveController : ACharacterExternalMoveControllerBase
{
    public Animator animator;

	public override void Start()
	{
		base.Start();
	}

    public override void FrameUpdate(float deltaTime)
    {
        if (null != animator)
        {
            var nextPos = moveTrans.position + animator.deltaPosition;
            if (IsPosWalkable(nextPos))
            {
                moveTrans.position = GetGroundPos(nextPos);
            }
        }
    }

	public override void StartMove(Hashtable paramHashTable)
	{
        if(paramHashTable.ContainsKey("animator"))
        {
            // A value under this key that is not an Animator becomes null here, which makes
            // FrameUpdate skip movement.
            animator = paramHashTable["animator"] as Animator;
        }
        else
        {
          Debug.LogError("No animator!");
        }
	}

	public override void StopMove()
	{
		
	}

	public override bool IsDone
    {
		get { return false; }
	}

    public override bool CanMove
    {
		get { return true; }
	}
	
	private void OnDisable()
	{
		InvokeOnNeedPosSync();
	}
}
