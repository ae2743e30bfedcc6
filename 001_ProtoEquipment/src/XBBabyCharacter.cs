/*
 * Makes a baby actor trail the player that owns it, found by matching role id. Entering the scene
 * snaps the baby near the owner and subscribes to the owner's position-sync event, which snaps it
 * again. Each Update mirrors the owner's visibility and checks the distance about every 0.4
 * seconds, pathing back when too far. The body is hidden while the owner is in the sky, and a
 * missing owner sets the death state.
 */
using UnityEngine;
using LormeZa;
using LormeZa.Move;


public class XBBabyCharacter : XBActorCharacter
{
    public XBPlayerCharacter mParent;

    private bool mParantView = false;

    private float mTimeIntertal;

    bool mGotoParentPos = false;

    public XBBaby BabyModel
    {
        get
        {
            return this.mCharacterModel as XBBaby;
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
        // The owner must be found here, since its event is subscribed straight after.
        mParent = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, BabyModel.RoleId) as XBPlayerCharacter;
        mParent.OnSetPosSync += OnSetPrarentPos;
        HandleOnParentPosSync();
    }

    protected override void CustomSetup()
    {
        base.CustomSetup();
        InitTrails();
    }

    /// <summary>
    /// 层级ID
    /// </summary>
    public override int Layer
    {
        get
        {
            //主角宝宝
            if (BabyModel != null && BabyModel.RoleId.Equals(RoleCharacter.GetInstance().RolePlayer.RoleId.ToString()))
            {
                return 14;
            }
            //下面的是他人的宝宝，那就选择distant
            return 23;
        }
    }


    public override void LeaveScene()
    {
        base.LeaveScene();
        if (mParent != null)
        {
            // Unsubscribing stops the owner from snapping this baby after it has left the scene.
            mParent.OnSetPosSync -= OnSetPrarentPos;
        }
    }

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

            if (!combatController.CanMove)
            {
                mTimeIntertal = 0;
                return;
            }

            // A check runs, then 0.4 seconds of Time.deltaTime must drain before the next; the
            // delta argument is not used for this. These early returns also skip the body-part
            // handling below for that frame.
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
            mParent = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, BabyModel.RoleId) as XBPlayerCharacter;
            if (mParent == null) SetState(ACTOR_STATE.Death);
        }
        if (CharacterView != null && CharacterView._mainCreatureView != null)
        {
            if (mParent != null && mParent.ExternalMoveManager.IsInSky)
            {
                if (CharacterView._mainCreatureView.mShowBodyPart)
                {
                    CharacterView._mainCreatureView.ShowBodyPart(false);
                }
            }
            else
            {
                if (!CharacterView._mainCreatureView.mShowBodyPart)
                {
                    // Coming back from the sky, the baby is snapped beside the owner before its
                    // body is shown.
                    if (mParent != null) HandleOnParentPosSync();
                    CharacterView._mainCreatureView.ShowBodyPart(true);
                }
            }
        }

    }

    void GoToParentPoint(Vector3 pParentPos)
    {
        if ((this.mMoveController as NpcMoveController).PathMoveActive())
        {
            return;
        }
        if (mParent.ExternalMoveManager.IsInSky)
        {
            return;
        }

        // The goal point is 5 units past the owner on the line from the camera, so the baby tends
        // to stand behind the owner as seen on screen.
        Vector3 vector = pParentPos - SteinSceneCamManager.GetInstance().mainCamera.transform.position;
        Vector3 newpos = GetTransform.position - (pParentPos + vector.normalized * 5.0f);
        newpos.y = 0;

        // Squared distance on the ground plane: 50 is about 7.07 units, so an offset of (6,0,5)
        // from the goal (61) moves and (5,0,4) (41) stays.
        int TeleportThreshold = 50;
        if (newpos.sqrMagnitude >= TeleportThreshold)
        {
            mMoveController.MoveToPoint(GetParentRandomPos(pParentPos));
        }
    }

    private Vector3 GetParentRandomPos(Vector3 pParenPos)
    {
        Vector3 cameraToparentVector = pParenPos - SteinSceneCamManager.GetInstance().mainCamera.transform.position;
        cameraToparentVector.Normalize();
        Vector3 newPos = pParenPos + cameraToparentVector * 5.0f;

        Vector3 selfToPos = newPos - GetTransform.position;
        selfToPos.Normalize();

        // The spot is ca = 2c − s, normalized, with c the camera-to-owner direction and s the
        // baby's approach. If the baby already approaches along c, ca equals c and the spot is 5
        // units behind the owner.
        Vector3 ca = cameraToparentVector + (cameraToparentVector - selfToPos);
        ca.Normalize();
        Vector3 oldPos = pParenPos + ca * 5.0f;
        Vector3 finalSetPos = oldPos;
        bool hasNav = MoveUtils.IsInNavMesh(oldPos, out finalSetPos);
        // When no navmesh position is found, the owner's own position is used.
        if (!hasNav)
        {
            finalSetPos = pParenPos;
        }

        return finalSetPos;
    }

    /**显示NPC模型控制系统**/
    public override void ShowCharacterView(bool show)
    {
        if (mParent != null)
        {
            // The show argument is ignored: the owner's flag decides, and the collider on the view
            // is switched off.
            mParantView = mParent.ActorModel.ShowCharacterFlag;
            base.ShowCharacterView(mParantView);
            if (this.mCharacterView != null)
            {
                SteinGeneralUtils.EnsureComponent<CapsuleCollider>(mCharacterView.gameObject).enabled = false;
            }
        }
    }

    /// <summary>
    /// Snaps the baby beside the owner's view transform, stops movement there and interrupts
    /// combat; OnSetPrarentPos does the same from the owner's GetTransform.
    /// </summary>
    protected virtual void HandleOnParentPosSync()
    {
        if (mParent.ViewTrans == null)
        {
            return;
        }

        Vector3 setpos = GetParentRandomPos(mParent.ViewTrans.position);

        this.mCharacterModel.transform.SetPos(setpos.x, setpos.z);
        if (this.mMoveController != null)
        {
            this.mMoveController.StopImmediately(setpos);
        }
        if (this.mCombatController != null) this.mCombatController.Interupt();

    }

    private void OnSetPrarentPos()
    {
        if (mParent.GetTransform == null)
        {
            return;
        }

        Vector3 setpos = GetParentRandomPos(mParent.GetTransform.position);

        this.mCharacterModel.transform.SetPos(setpos.x, setpos.z);
        if (this.mMoveController != null)
        {
            this.mMoveController.StopImmediately(setpos);
        }
        if (this.mCombatController != null) this.mCombatController.Interupt();
    }
}
