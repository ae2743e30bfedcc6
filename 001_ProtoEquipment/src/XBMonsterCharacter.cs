/*
 * Drives a monster actor's life in the scene: death by HP, a timed removal after PreDeath,
 * distance-based visibility, and idle wandering near its spawn point. Entering and leaving the
 * scene attach and detach boss loot targeting and camera locking. Birth effects play once per
 * monster RoleId, tracked by the character manager. Death effects can fade the body out.
 */
using LormeZa;
using UnityEngine;

#region Monster Hitom

/// <summary>
/// 怪物
/// </summary>
public class XBMonsterCharacter : XBActorCharacter
{
    private const float bossMonsterDestroyTime = 4f;
    private const float normalMonsterDestroyTime = 2f;
    private float deathTime = 0;

    private XBMonster MonsterModel { get { return mCharacterModel as XBMonster; } }
    public override bool InCombat { get { return true; } }
    public override bool isRiding { get { return true; } }
    public override bool IsPassenger { get { return false; } }

    protected override void CustomSetup()
    {
        base.CustomSetup();
        InitTrails();
    }

    public override void Die()
    {
        base.Die();
        // Resets the countdown that Update uses during PreDeath.
        deathTime = 0;
    }

    public override void Update(float delta)
    {
        base.Update(delta);
        // HP at 0 calls Die once; the state checks stop it from repeating on later frames.
        if (MonsterModel != null && MonsterModel.CurHp == 0 && curState != ACTOR_STATE.Death && curState != ACTOR_STATE.PreDeath)
        {
            Die();
        }

        // Outside Normal scenes, visibility is checked every frame rather than only while the role
        // moves.
        if (RoleCharacter.GetInstance().IsMoving || SteinSceneManager.GetInstance().sceneType != SceneType.Normal)
        {
            bool IsRoleView = IsInRoleView();
            if (mInView != IsRoleView)
            {
                mInView = IsRoleView;
                ShowCharacterView(IsRoleView);

                if (mInView)
                {
                    mIdleStartTime = Time.realtimeSinceStartup;
                    // With integer arguments Random.Range returns 40 to 79, so the idle wait is
                    // 4.0 to 7.9 seconds.
                    mIdlrRadomTime = UnityEngine.Random.Range(40,80)/10f;
                }
            }
        }
        if (mInView && MonsterModel != null && MonsterModel.fakePatrol && !MonsterModel.IsBoss && SteinSceneManager.GetInstance().sceneType != SceneType.CopyLogic)
        {
            // Casting or moving restarts the idle clock, so wandering begins only after a full
            // quiet wait.
            if (combatController.IsCasting || IsMoving)
            {
                mIdleStartTime = Time.realtimeSinceStartup;
            }

            if (Time.realtimeSinceStartup - mIdleStartTime > mIdlrRadomTime)
            {
                mIdleStartTime = Time.realtimeSinceStartup;
                // bornPos is two-dimensional, and its y is used as the world z. The target lies
                // within ±1.4 units of spawn on each axis.
                MoveToPos(new Vector3(MonsterModel.bornPos.x + Random.Range(-1.4f, 1.4f), 0, MonsterModel.bornPos.y + Random.Range(-1.4f, 1.4f)));
            }
        }

        if (_curState == ACTOR_STATE.PreDeath)
        {
            // Bosses stay in PreDeath for 4 seconds and others for 2, then switch to Death. For
            // example, with 0.5-second frames a normal monster reaches 2.5 > 2 on the fifth frame.
            deathTime += delta;
            if (MonsterModel != null && MonsterModel.IsBoss)
            {
                if (deathTime > bossMonsterDestroyTime)
                {
                    SetState(ACTOR_STATE.Death);
                }
            }
            else if (deathTime > normalMonsterDestroyTime)
            {
                SetState(ACTOR_STATE.Death);
            }
        }
    }

    private float mIdleStartTime = 0;
    /// <summary>
    /// The first idle wait is 4 seconds, until a re-entry into view draws a random one.
    /// </summary>
    private float mIdlrRadomTime = bossMonsterDestroyTime;

    private bool IsInRoleView()
    {
        // Camera-locked monsters always count as in view. notShowShape 2 does too, but only once a
        // view transform exists.
        if (MonsterModel.lockCamera)
        {
            return true;
        }
        if (viewTrans == null)
        {
            return false;
        }
        if (ActorModel.notShowShape == 2)
        {
            return true;
        }
        SettingsData mSettingsData = RoleCharacter.GetInstance().RolePlayer.settingsData;
        return (RoleCharacter.GetInstance().ViewTrans.position - viewTrans.position).magnitude <= mSettingsData.RadiusOfCull;
    }

    public override void PlayDeathEffect(bool haveDeathEffect, int deathEffectId)
    {
        //boss不能隐藏
        if (!ActorModel.IsBoss && deathEffectId != 0 && deathEffectId != -1)
        {
            SetAlpha(0);
        }
        if (ActorModel.CharacterType == (int)XBActorType.Monster && haveDeathEffect)
        {
            FXBase  mbase = FXManager.GetInstance().StartFX(FXType.Common, deathEffectId.ToString(), this, null, (int)GameLayerMask.RoleLayer, Vector3.zero, null, null);
        }
    }

    public override int Layer
    {
        get
        {
            return (int)GameLayerMask.MonsterLayer;
        }
    }

    public override void EnterScene(Transform characterRoot)
    {
        base.EnterScene(characterRoot);

        // In the StartGameInst scene, a boss becomes the loot manager's replacement target.
        // LeaveScene clears it before calling base.LeaveScene.
        if (SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst)
        {
            if (MonsterModel != null && MonsterModel.IsBoss)
            {
                XBSceneLootManager.GetInstance().mReplaceTargetTransform = ViewTrans;
            }
        }
    }

    protected override void HandleMainBipReady()
    {
        base.HandleMainBipReady();
        PlayBornActionAndFx();

        PlayTransformAction();
        // Camera-locked monsters move the camera to the "Bone_CC" bone; LeaveScene restores the
        // view with an empty name.
        if (MonsterModel.lockCamera)
        {
            SteinSceneCamManager.GetInstance().ChangeView(this, "Bone_CC", true);
        }
    }

    public override void LeaveScene()
    {
        if (SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst)
        {
            if (MonsterModel != null && MonsterModel.IsBoss)
            {
                XBSceneLootManager.GetInstance().mReplaceTargetTransform = null;
            }
        }

        base.LeaveScene();
        if (MonsterModel != null && MonsterModel.lockCamera)
        {
            SteinSceneCamManager.GetInstance().ChangeView(this, string.Empty, false);
        }
    }

    public void PlayBornActionAndFx()
    {
        SteinCharacterManager mgr = SteinCharacterManager.GetInstance();
        // Registering the RoleId means the birth effect and "t1" action play only the first time
        // this id is set up, not on later re-entries.
        if (!SteinCharacterManager.GetInstance().IsMonsterInit(MonsterModel.RoleId))
        {
            SteinCharacterManager.GetInstance().AddInitMonster(MonsterModel.RoleId);
            FXManager.GetInstance().StartFX(FXType.Common, MonsterModel.BornEffectId.ToString(), this, null, (int)GameLayerMask.RoleLayer, Vector3.zero, null, null);
            if (MonsterModel.BornActionId > 0)
            {
                AnimPlayActionWithStr("t1", 1, 1);
            }
        }
    }

    public void PlayTransformAction()
    {
        if(MonsterModel.transformAction > 0)
        {
            AnimPlayActionWithStr(MonsterModel.transformAction.ToString(), 1, 1);
            // Zeroing the value makes the transform action play only once.
            MonsterModel.transformAction = 0;
        }
    }

    public override void ShowCharacterView(bool show)
    {
        // notShowShape 1 leaves the view as it is. Otherwise the monster shows only while it is
        // also in view range.
        if (ActorModel.notShowShape == 1)
            return;
        base.ShowCharacterView(show && mInView);

    }
}
#endregion
