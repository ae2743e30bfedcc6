/*
 * Drives a pet that follows its owning player. It mirrors the owner's visibility and body display,
 * and about every 0.4 seconds steers toward a random spot a few units ahead of the owner as seen
 * from the main camera. When it falls far behind, or the owner's position is set directly, it is
 * teleported to such a spot instead. The owner is looked up by ParentId on entering the scene and
 * again when lost; if none is found, the pet is set to Death.
 */
using LormeZa.Move;
using Albenor.Commons;
using Albenor.Commons.Asynchronous;
using UnityEngine;

public class XBPetsCharacter : XBActorCharacter
{
    XBPlayerCharacter mParent;
    bool mParantView;
    float mTimeIntertal;
    bool mGotoParentPos;
    /// <summary>
    /// Last target from GetParentRandomPos; GoToParentPoint uses it to avoid retargeting while the
    /// current path is still far from it.
    /// </summary>
    Vector3 mPreTargetPos = Vector3.zero;

    public XBPetsCharacter()
    {

    }

    // 实体数据
    public XBPets PetsModel
    {
        get
        {
            return mCharacterModel as XBPets;
        }
    }

    public override bool InCombat
    {
        get
        {
            return false;
        }
    }
    public override bool isRiding
    {
        get
        {
            return false;
        }
    }

    public override bool IsPassenger
    {
        get
        {
            return false;
        }
    }

    public override void EnterScene(Transform characterRoot)
    {
        base.EnterScene(characterRoot);
        // Without an owner no handler is added and HandleOnParentPosSync returns early.
        mParent = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, PetsModel.ParentId) as XBPlayerCharacter;
        if (mParent != null)
        {
            mParent.OnSetPosSync += OnSetPrarentPos;
        }

        HandleOnParentPosSync();
    }

    protected override void CustomSetup()
    {
        base.CustomSetup();

        // 暂时根据职业，设置武器特效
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

    // 逻辑帧
    public override void Update(float delta)
    {
        base.Update(delta);

        if (mParent != null && mParent.ActorModel != null)
        {
            if (mParent.ActorModel.ShowCharacterFlag != mParantView)
            {
                mParantView = mParent.ActorModel.ShowCharacterFlag;
                ShowCharacterView(mParantView);
            }

            if (mCharacterView != null &&
                mCharacterView._mainCreatureView != null)
            {
                mCharacterView._mainCreatureView.ShowBodyPart(!mParent.InSwim && !mParent.HaveState(266240));
                if (mCharacterView.shadowProjector != null)
                {
                    mCharacterView.shadowProjector.SetActive(!mParent.InSwim && !mParent.HaveState(266240));
                }
            }

            // While the pet cannot move, the timer resets to 0, so following resumes on the first
            // movable frame.
            if (combatController.CanMove == false)
            {
                mTimeIntertal = 0;
                return;
            }
            // Counts down by Time.deltaTime, not delta: at 0 or less it reloads 0.4 and follows
            // now, otherwise the frame is skipped.
            if (mTimeIntertal <= 0)
                mTimeIntertal = 0.4f;
            else
            {
                mTimeIntertal -= Time.deltaTime;
                return;
            }
            GoToParentPoint(mParent.ViewTrans.position);
           
        }
        else
        {
            // 如果父亲没了，宠物也就没有跟随性了，那就干脆消失
            mParent = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, PetsModel.ParentId) as XBPlayerCharacter;
            if(mParent == null)
                SetState(ACTOR_STATE.Death);
        }
    }

    void GoToParentPoint(Vector3 pParentPos)
    {
        // No following while the owner is in the sky or standing still, or while the local player
        // is in a quest jump.
        if (mParent.ExternalMoveManager.IsInSky)
        {
            return;
        }
        if (mParent.IsMoving == false)
        {
            return;
        }
        if( mParent is RoleCharacter && RoleCharacter.GetInstance().QuestJump)
        {
            return;
        }
        // 如果当前导航到了新目标点，并且距离较远，则不打断跑向旧目标点
        if( (mMoveController as LormeZa.Move.NpcMoveController).PathMoveActive())
        {
            // A squared distance above 5 (about 2.24 units) from the last target lets the current
            // path run on.
            if((GetTransform.position - mPreTargetPos).sqrMagnitude > 5)
            {
                return;
            }
        }
        // The reference point is 5 units beyond the owner on the camera-to-owner line, and only
        // the horizontal distance to it counts.
        Vector3 v = pParentPos - SteinSceneCamManager.GetInstance().mainCamera.transform.position ;
        Vector3 currentPos = GetTransform.position - (pParentPos + v.normalized * 5);
        currentPos.y = 0;
        int nearMinDis = 10;
        int nearMaxDis = 1000;
        // Squared thresholds: 1000 or more (about 31.6 units) teleports, 10 or more (about 3.2
        // units) walks, and nearer stays put; an offset of (20, 25) gives 1025 and a teleport.
        if (currentPos.sqrMagnitude >= nearMaxDis)
        {
            HandleOnParentPosSync();
        }
        else if (currentPos.sqrMagnitude >= nearMinDis)
        {
            mMoveController.MoveToPoint(GetParentRandomPos(pParentPos));
        }
    }

    Vector3 GetParentRandomPos(Vector3 pParenPos)
    {
        Vector3 target = pParenPos - SteinSceneCamManager.GetInstance().mainCamera.transform.position;
        target.y = 0;
        target.Normalize();
        Vector3 perpendicular = Vector3.Cross(target, Vector3.up);

        // A lies 4 or 5 units beyond the owner away from the camera, because integer Random.Range
        // excludes its maximum.
        Vector3 A = pParenPos + target * Random.Range(4, 6);

        //计算到线段最近的线段坐标
        Vector3 proj = Vector3.Project(GetTransform.position - A, perpendicular);

        //计算位移
        float moveDist = proj.magnitude;

        //加入随机位移
        moveDist = Mathf.Clamp(moveDist + Random.Range(-2.5f, 2.5f), -5, 5);
        // The pet's sideways offset from A keeps its side, changed by up to 2.5 and clamped to ±5.
        // An offset of 3 plus 1.5 gives 4.5 on the pet's side, and a pet exactly in line gets A
        // itself.
        Vector3 move = proj.normalized * moveDist;

        //计算获得最近的线段的坐标和最终离人最近的最近的线段的坐标
        Vector3 finalPos = move + A;

        Vector3 realPos = finalPos;
        // A spot off the nav mesh falls back to the owner's own position.
        bool isInNavMesh = MoveUtils.IsInNavMesh(finalPos, out realPos);
        if (!isInNavMesh)
        {
            realPos = pParenPos;
        }

        if (mParent != null && mParent.ActorModel != null && mParent.ActorModel.characterData != null)
        {
            // Each new target also resets speed to 1.1 times the owner's, so 5 becomes 5.5.
            MoveController.SetSpeed(mParent.ActorModel.MoveSpeed * 1.1f);
        }
        mPreTargetPos = realPos;
        return realPos;
    }


    public override void ShowCharacterView(bool show)
    {
        // The show argument is ignored and visibility copies the owner's flag; without an owner
        // nothing changes.
        if (mParent != null)
        {
            mParantView = mParent.ActorModel.ShowCharacterFlag;
            base.ShowCharacterView(mParantView);

            // 目前宠物不考虑碰撞体积对其他角色的影响
            if (mCharacterView != null)
            {
                CapsuleCollider collider = SteinGeneralUtils.EnsureComponent<CapsuleCollider>(mCharacterView.gameObject);
                collider.enabled = false;
            }
        }
    }

    protected virtual void HandleOnParentPosSync()
    {
        if(mParent == null || mParent.ViewTrans == null)
        {
            return;
        }

        // 直接赋予父角色附近的新位置
        Vector3 targetPos = GetParentRandomPos(mParent.ViewTrans.position);

        // Teleport: set x,z, stop movement at the target and interrupt any combat action.
        mCharacterModel.transform.SetPos(targetPos.x, targetPos.z);
        if(mMoveController != null)
        {
            mMoveController.StopImmediately(targetPos);
        }
        if (mCombatController != null)
        {
            mCombatController.Interupt();
        }
    }

    void OnSetPrarentPos()
    {
        // Runs on the owner's OnSetPosSync and does the same teleport, but measured from
        // GetTransform instead of ViewTrans.
        if (mParent.GetTransform == null)
        {
            return;
        }

        Vector3 targetPos = GetParentRandomPos(mParent.GetTransform.position);

        mCharacterModel.transform.SetPos(targetPos.x, targetPos.z);
        if (mMoveController != null)
        {
            mMoveController.StopImmediately(targetPos);
        }
        if (mCombatController != null)
        {
            mCombatController.Interupt();
        }
    }
}
