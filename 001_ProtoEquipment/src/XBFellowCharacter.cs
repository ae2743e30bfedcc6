/*
 * Makes a companion actor follow its owning player. On entering the scene it looks up the owner by
 * ParentId, subscribes to the owner's position-sync event and places itself near the owner;
 * LeaveScene unsubscribes. Update mirrors the owner's visibility flag and hides the body and
 * shadow while the owner swims or has a given state. About every 0.4 seconds it decides whether to
 * walk to a point ahead of the owner or snap there. If the owner can no longer be found, the
 * companion puts itself into the Death state.
 */
using LormeZa;
using LormeZa.Move;
using UnityEngine;


/// <summary>
/// 伙伴（和宠物类似）
/// </summary>
public class XBFellowCharacter : XBActorCharacter
{
    private XBPlayerCharacter mParent;
	
#region Fellow Base Hitom
	public XBFellow FellowModel { get { return mCharacterModel as XBFellow; } }

	public override bool InCombat { get { return false; } }
	public override bool isRiding { get { return false; } }
	public override bool IsPassenger { get { return false; } }

	private bool mParantView = false;
	public override void EnterScene(Transform characterRoot)
	{
		base.EnterScene(characterRoot);
        // The lookup can return null. Update then retries it each frame, and sets Death if the
        // owner is still missing.
        mParent = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, FellowModel.ParentId) as XBPlayerCharacter;
		if (mParent != null)
		{
			mParent.OnSetPosSync += OnSetPrarentPos;
		}
        HandleOnParentPosSync();
    }

    protected override void CustomSetup()
    {
        base.CustomSetup();
        InitTrails();
    }

    public override void LeaveScene()
	{
		base.LeaveScene();
		if (mParent != null)
		{
			mParent.OnSetPosSync -= OnSetPrarentPos;
		}
	}

    private float mTimeIntertal = 0;
    private bool mGotoParentPos;

    public override void Update(float delta)
    {
		base.Update(delta);

		//更新伙伴与主人的可见性
		if (mParent != null && mParent.ActorModel != null)
		{
			//有变化就刷新可见性
			if (mParent.ActorModel.ShowCharacterFlag != mParantView)
			{
				mParantView = mParent.ActorModel.ShowCharacterFlag;
				ShowCharacterView(mParantView);
			}
			//水里或者遁入地下的时候隐藏
			if (mCharacterView != null && mCharacterView._mainCreatureView != null)
			{
				mCharacterView._mainCreatureView.ShowBodyPart(!mParent.InSwim && !mParent.HaveState(266240));
				//影子跟随
				if (mCharacterView.shadowProjector != null)
				{
					mCharacterView.shadowProjector.SetActive(!mParent.InSwim && !mParent.HaveState(266240));
				}
			}
			// While the companion can't move, the timer is held at zero, so the first frame it can
			// move again re-targets at once.
			if (!combatController.CanMove)
			{
				mTimeIntertal = 0;
				return;
			}
			// This throttles the work: a zero timer lets this frame through and restarts a
			// 0.4-second countdown, and other frames only count down. At 60 fps, about one frame
			// in 24 reaches GoToParentPoint.
			if (mTimeIntertal <= 0)
			{
				mTimeIntertal = 0.4f;
			}
			else
			{
				mTimeIntertal -= Time.deltaTime;
				return;
			}
			GoToParentPoint(mParent.ViewTrans.position);
		}
		else
		{
			mParent = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, FellowModel.ParentId) as XBPlayerCharacter;
			if(mParent == null)
			{
				SetState(ACTOR_STATE.Death);
			}
		}
	}

	/// <summary>
	/// 主人处于无法移动状态时不移动
	/// </summary>
	private void GoToParentPoint(Vector3 pParentPos)
	{
        if (mParent.ExternalMoveManager.IsInSky)
        {
            return;
        }
        if (!mParent.IsMoving)
        {
            return;
        }
        if (mParent is RoleCharacter && RoleCharacter.GetInstance().QuestJump)
        {
            return;
        }
        // While a path is still running, a new target is picked only once the companion is within
        // sqrt(5), about 2.24 units, of the previous target.
        if ((mMoveController as NpcMoveController).PathMoveActive())
        {
            if ((GetTransform.position - mPreTargetPos).sqrMagnitude > 5)
            {
                return;
            }
        }
        Vector3 mCameraOffset = pParentPos - SteinSceneCamManager.GetInstance().mainCamera.transform.position;
        // The reference point lies 5 units past the owner along the camera-to-owner direction.
        // Distances are squared and on the ground plane, so 1000 is about 31.6 units (snap via
        // HandleOnParentPosSync) and 10 is about 3.16 units (walk). For example, a squared
        // distance of 50 walks to a new random point.
        Vector3 mTempVector = GetTransform.position - (pParentPos + mCameraOffset.normalized * 5);
        mTempVector.y = 0f;
        int mOffsetRadius = 10;
        int mOutOfControl = 1000;
        if (mTempVector.sqrMagnitude >= mOutOfControl)
        {
            HandleOnParentPosSync();
        }
        else if (mTempVector.sqrMagnitude >= mOffsetRadius)
        {
            mMoveController.MoveToPoint(GetParentRandomPos(pParentPos));       
        }
    }

    private Vector3 mPreTargetPos = Vector3.zero;
    private Vector3 GetParentRandomPos(Vector3 pParenPos)
    {
        // The integer Random.Range excludes 6, so the front point is 4 or 5 units ahead. The
        // companion's current sideways offset along the perpendicular ground axis is kept, its
        // length is jittered by up to ±2.5 and then clamped to ±5. For example, offset 3 with
        // jitter -1 gives 2 units to the same side; a negative result lands on the opposite side.
        Vector3 mCamForward = pParenPos - SteinSceneCamManager.GetInstance().mainCamera.transform.position;
        mCamForward.y = 0;
        mCamForward.Normalize();
        Vector3 mCamRight = Vector3.Cross(mCamForward, Vector3.up);
        Vector3 mFrontPos = pParenPos + mCamForward * Random.Range(4, 6);
        Vector3 mSideOffset = Vector3.Project(GetTransform.position - mFrontPos, mCamRight);
        float mSideLength = mSideOffset.magnitude;
        mSideLength = Mathf.Clamp(mSideLength + Random.Range(-2.5f, 2.5f), -5, 5);
        Vector3 mRandomOffset = mSideOffset.normalized * mSideLength;
        Vector3 mRandomPos = mRandomOffset + mFrontPos;
        Vector3 targetPos = mRandomPos;
        bool mInNavMesh = MoveUtils.IsInNavMesh(mRandomPos, out targetPos);
        // A point off the NavMesh falls back to the owner's own position.
        if (!mInNavMesh)
        {
            targetPos = pParenPos;
        }
        if(mParent != null && mParent.ActorModel != null&& mParent.ActorModel.characterData != null)
        {
            float tempSpeed = mParent.ActorModel.MoveSpeed;
            // Moving at 110% of the owner's speed lets the companion close the gap while the owner
            // keeps moving.
            MoveController.SetSpeed(tempSpeed * 1.1f);
        }

        // Stored for the path-running distance check in GoToParentPoint.
        mPreTargetPos = targetPos;
        return targetPos;
    }

    public override void ShowCharacterView(bool show)
	{
		// The argument is not used here: visibility always comes from the owner's
		// ShowCharacterFlag, and the view's capsule collider is switched off. With no owner,
		// nothing changes.
		if(mParent != null)
		{
			mParantView = mParent.ActorModel.ShowCharacterFlag;
			base.ShowCharacterView(mParantView);
			if(mCharacterView != null)
			{
				CapsuleCollider mCol = SteinGeneralUtils.EnsureComponent<CapsuleCollider>(mCharacterView.gameObject);
				if (mCol != null)
				{
					mCol.enabled = false;
				}
			}
		}
	}
	#endregion

	#region Bind Main Context Hitom
	/// <summary>
	/// 将伙伴放置在主人附近并刷新目标点
	/// </summary>
	protected virtual void HandleOnParentPosSync()
    {
        if (mParent == null || mParent.ViewTrans == null)
        {
            return;
        }

		//这里在NavMesh寻找可用点
        Vector3 endPos = GetParentRandomPos(mParent.ViewTrans.position);
		// The model is moved first. The movement controller is then stopped at the same point and
		// combat is interrupted, so no old path or cast carries on from the previous spot.
		mCharacterModel.transform.SetPos(endPos.x, endPos.z);

        if (mMoveController != null)
        {
            mMoveController.StopImmediately(endPos);
        }
        if (mCombatController != null)
        {
            mCombatController.Interupt();
        }
    }

    private void OnSetPrarentPos()
    {
		// Runs when the owner's position is set directly. It repeats the placement in
		// HandleOnParentPosSync, but measures from the owner's GetTransform instead of ViewTrans.
		if (mParent.GetTransform == null)
		{
			return;
		}
		//这里在NavMesh寻找可用点
		Vector3 endPos = GetParentRandomPos(mParent.GetTransform.position);

		mCharacterModel.transform.SetPos(endPos.x, endPos.z);

        if (mMoveController != null)
        {
            mMoveController.StopImmediately(endPos);
        }
        if (mCombatController != null)
        {
            mCombatController.Interupt();
        }
    }
	#endregion
}
