/*
 * Per-frame upkeep for other players' characters, plus riding, swimming and companion handling
 * that the local role shares. Update culls a character by its distance to the local role's view.
 * It shows hidden characters while the on-screen player cap allows, and in scenes that allow
 * swimming it polls water depth every 0.1 s; a depth change that crosses the swim threshold
 * toggles Swim. Entering a scene spawns fellows, a baby and pets as separate characters through
 * XBCharacterManager, and LeaveScene looks them up by owner-based ids and removes them. Riding
 * either loads a horse model, whose ready event completes the mount through OnRide, or seats the
 * character as a bus passenger through XBPlayerRideOnBusComp; RideOff only fully dismounts once
 * that completion has happened.
 */
using Ionic.Zip;
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

public partial class XBPlayerCharacter : XBActorCharacter
{
    #region Data

    protected bool mInCombat;
    protected bool mIsRiding;
    protected bool mIsPassenger;
    /// <summary>
    /// Depth seen at the previous water check. The value -1 means there is no reading yet, and
    /// UpdateInWater treats that as a change, so Swim is applied on the first reading.
    /// </summary>
    protected float PreInWaterHeight = -1;
    /// <summary>
    /// Latest water depth from CheckInWater. It is 0 when dry, which makes InWater false.
    /// </summary>
    protected float InWaterHight = -1;
    /// <summary>
    /// Set when a fresh depth reading is wanted even though the character is not moving.
    /// UpdateInWater clears it once it measures outside a skill cast.
    /// </summary>
    protected bool needCheckWater = true;
    /// <summary>
    /// Depth threshold. Crossing it in either direction toggles swimming in UpdateInWater.
    /// </summary>
    protected float swimWaterHeight = 0.8f;
    /// <summary>
    /// Real time of the last water poll, used to run UpdateInWater at most once per 0.1 s.
    /// </summary>
    private float CheckWaterTime = 0f;
    /// <summary>
    /// Horse bip id as text. An empty value or "0" means the mount has no horse model, which sends
    /// RideOn down the bus-passenger path.
    /// </summary>
    private string horseProtoId = string.Empty;
    #endregion

    #region Property
    public override bool InCombat { get { return mInCombat; } }
    public override bool isRiding { get { return mIsRiding; } }
    public override bool IsPassenger { get { return mIsPassenger; } }
    public XBPlayer PlayerModel { get { return mCharacterModel as XBPlayer; } }

    #endregion

    public override void Update(float delta)
    {
        base.Update(delta);

        // The local role skips all of the culling, showing and water polling below, because the
        // role itself is the reference point that IsInRoleView measures from.
        if (this is RoleCharacter || XBCharacterType == XBActorType.Role)
        {
            return;
        }

        // Distance only changes while someone moves, so the view test is skipped when both the
        // local role and this character stand still. Leaving view hides the character at once,
        // while entering view only flips mInView and leaves the showing to the block below.
        if (RoleCharacter.GetInstance().IsMoving || IsMoving)
        {
            bool show = this.IsInRoleView();
            if (mInView != show)
            {
                mInView = show;

                if (!mInView)
                {
                    this.ShowCharacterView(false);
                }
            }
        }

        SettingsData settings = RoleCharacter.GetInstance().RolePlayer.settingsData;

        // Shows a character that is in view but hidden, if players are enabled in settings and
        // fewer than ScreenPlayerNum players are shown. A character held back by the cap is tried
        // again on later frames.
        if (mInView && !ActorModel.ShowCharacterFlag
            && settings.ShowPlayer
            && XBCharacterManager.GetInstance().GetShowPlayerCount() < settings.ScreenPlayerNum)
        {
            ShowCharacterView(true);
        }

        if (mInView && SteinSceneManager.GetInstance().CurSceneData.canSwim)
        {
            // Example: after a poll at 10.00 s, a call at 10.05 s does nothing and the next poll
            // runs at 10.11 s. The clock is real time, so time scale does not affect it.
            if (Time.realtimeSinceStartup - CheckWaterTime > 0.1)
            {
                CheckWaterTime = Time.realtimeSinceStartup;
                UpdateInWater();
            }
        }
    }

    /// <summary>
    /// InWater needs any positive depth, while InSwim needs more than 0.8. A depth of 0.5 therefore
    /// shows the swim effect without swimming.
    /// </summary>
    public bool InWater { get { return InWaterHight > 0f; } }
    public bool InSwim { get { return InWaterHight > 0.8; } }

    /// <summary>
    /// Forces the next UpdateInWater to measure, unless a cast is running. Resetting the previous
    /// depth to -1 also makes it call Swim for the current state even when no threshold is crossed.
    /// </summary>
    public void ReCheckWater()
    {
        needCheckWater = true;
        PreInWaterHeight = -1f;
        UpdateInWater();
    }

    protected virtual void UpdateInWater()
    {
        // While moving, the depth is measured again on every poll. When standing still it is
        // measured only once after needCheckWater is set.
        if (IsMoving)
            InWaterHight = CheckInWater();

        // A running cast keeps the flag set, so the first poll after the cast ends takes a fresh
        // reading.
        if (combatController.IsCasting)
            needCheckWater = true;

        if (!combatController.IsCasting && needCheckWater)
        {
            needCheckWater = false;
            InWaterHight = CheckInWater();
        }

        if (PreInWaterHeight != InWaterHight)
        {
            // A change counts only when the depth crosses swimWaterHeight or this is the first
            // reading. Example with 0.8: going from 0.5 to 1.0 starts swimming, 1.0 to 1.3 does
            // nothing, and 1.3 to 0.2 stops swimming.
            bool change = (PreInWaterHeight <= swimWaterHeight && InWaterHight > swimWaterHeight) ||
                (PreInWaterHeight > swimWaterHeight && InWaterHight <= swimWaterHeight) ||
                PreInWaterHeight == -1;

            // The reading is stored even while riding, when Swim is not called. UnRide and
            // HandleMainBipReady apply swimming again from InSwim afterwards.
            PreInWaterHeight = InWaterHight;

            if (change)
            {
                if (InSwim)
                {
                    if (!isRiding)
                        Swim(true);
                }
                else
                {
                    if (!isRiding)
                        Swim(false);
                }
            }
        }
    }

    private float CheckInWater()
    {
        if (GetTransform == null)
            return 0;

        RaycastHit hit;
        // Both rays start 5 units above the character and reach 50 units down. The result is how
        // far the first hit on layer 4 lies above the first hit on layer 11. Example: hits at y
        // 10.6 and 9.5 give 1.1, enough to swim. A gap of 0.1 or less, a missed ray on either
        // layer, or no transform gives 0.
        if (Physics.Raycast(GetTransform.position + Vector3.up * 5, Vector3.down, out hit, 50, 0x1 << 4))
        {
            RaycastHit hit1;
            if (Physics.Raycast(GetTransform.position + Vector3.up * 5, Vector3.down, out hit1, 50, 0x1 << 11))
            {
                float offset = hit.point.y - hit1.point.y;
                if (offset > 0.1)
                {
                    return offset;
                }
                else
                    return 0;
            }
            else
                return 0;
        }
        else
            return 0;
    }

    private bool IsInRoleView()
    {
        if (viewTrans == null)
            return false;

        SettingsData settings = RoleCharacter.GetInstance().RolePlayer.settingsData;

        Vector3 roleView = RoleCharacter.GetInstance().ViewTrans.position;
        // In view means within RadiusOfCull of the local role's view position, measured in 3D. A
        // character without a view transform is never in view.
        float norm = (roleView - viewTrans.position).magnitude;
        if (norm > settings.RadiusOfCull)
            return false;

        return true;
    }

    /// <summary>
    /// States of a looping wing-fade timer driven by UpdateWingState.
    /// </summary>
    private enum WingAlphaState
    {
        ChangeShowFirst1 = 0,
        ShowWing5 = 1,
        HideAndShow2 = 2,
        ShowWing3 = 3,
        HideWing10 = 4,
    }

    private float alphaTime = 0.0f;
    private int totalTime = 1;
    private WingAlphaState wingAlphaState = WingAlphaState.ChangeShowFirst1;
    /// <summary>
    /// Each call advances alphaTime by the frame delta and, unless a state returns early, passes it
    /// to SetWingAlpht; a frame that switches state returns without setting alpha. Traced: alpha
    /// rises from 0 to 1 over 1 s, ShowWing5 runs alphaTime from 1 to 6 (5 s), HideAndShow2 from 1
    /// down to -1 (2 s), ShowWing3 from 1 up to 4 (3 s), and HideWing10 from 1 down to -10 (11 s).
    /// The timer then restarts at 0.
    /// </summary>
    private void UpdateWingState(float delta)
    {
        switch (wingAlphaState)
        {
            case WingAlphaState.ChangeShowFirst1:
                alphaTime += delta;
                totalTime = 1;
                if (alphaTime >= totalTime)
                {
                    mCharacterView.SetWingAlpht(1);
                    wingAlphaState = WingAlphaState.ShowWing5;
                    return;
                }
                break;
            case WingAlphaState.ShowWing5:
                alphaTime += delta;
                totalTime = 6;
                if (alphaTime >= totalTime)
                {
                    alphaTime = 1;
                    wingAlphaState = WingAlphaState.HideAndShow2;
                    return;
                }
                else
                {
                    mCharacterView.SetWingAlpht(Mathf.Abs(alphaTime));
                    return;
                }
            case WingAlphaState.HideAndShow2:
                alphaTime -= delta;
                totalTime = 1;
                if (Mathf.Abs(alphaTime) >= totalTime)
                {
                    alphaTime = 1;
                    wingAlphaState = WingAlphaState.ShowWing3;
                    return;
                }
                break;
            case WingAlphaState.ShowWing3:
                alphaTime += delta;
                totalTime = 4;
                if (Mathf.Abs(alphaTime) >= totalTime)
                {
                    alphaTime = 1;
                    wingAlphaState = WingAlphaState.HideWing10;
                    return;
                }
                break;
            case WingAlphaState.HideWing10:
                alphaTime -= delta;
                totalTime = 10;
                if (Mathf.Abs(alphaTime) >= totalTime)
                {
                    alphaTime = 0;
                    wingAlphaState = WingAlphaState.ChangeShowFirst1;
                    return;
                }
                break;
            default:
                break;
        }
        mCharacterView.SetWingAlpht(alphaTime);
    }

    public override int Layer
    {
        get { return 23; }
    }

    public override void EnterScene(Transform characterRoot)
    {
        base.EnterScene(characterRoot);

        foreach (var fellow in ActorModel.FellowIDList.Keys)//这里是把自己的FellowIDList的所有伙伴加上
        {
            AddFellow(fellow, ActorModel.FellowIDList[fellow]);
        }

        // Baby and pets are spawned only in scenes whose data allow them. Fellows check canFellow
        // inside AddFellow.
        if (PlayerModel.BabyInfo != null && SteinSceneManager.GetInstance().CurSceneData.canBaby)
            AddBaby(PlayerModel.BabyInfo);

        if (PlayerModel.PetsIDList != null && SteinSceneManager.GetInstance().CurSceneData.canImmortal)
        {
            foreach (KeyValuePair<string, ProtoImmortal.ImmortalDataItem> kvp in PlayerModel.PetsIDList)
            {
                AddPets(kvp.Value);
            }
        }
    }

    public void AddFellow(int FellowID, int level)
    {
        // Skips ids of 0 or below and scenes without canFellow. Other players' fellows also need
        // the ShowFellow setting; the local role's fellows skip that setting.
        if (FellowID <= 0 || !SteinSceneManager.GetInstance().CurSceneData.canFellow)//场景属性里相应的字段 canFellow
            return;

        if (!(this is RoleCharacter || RoleCharacter.GetInstance().RolePlayer.settingsData.ShowFellow))
            return;

        // An id unknown to FellowManager spawns nothing.
        ProtoPartner.PartnerBaseItem mPartInfo = FellowManager.GetInst().GetFellow(FellowID);

        if (mPartInfo == null)
            return;

        // The companion is described as a new SpriteViewDataItem with fixed stats and handed to
        // XBCharacterManager, which spawns it as a separate character.
        ProtoMap.SpriteViewDataItem mPartnerInfoItem = new ProtoMap.SpriteViewDataItem();
        mPartnerInfoItem.curHp = 100;
        mPartnerInfoItem.maxHp = 120;
        mPartnerInfoItem.level = 15;
        mPartnerInfoItem.gradeId = -1;
        // The spawn point is the local role's view position, not this character's, truncated to
        // whole units; for example, x 12.7 becomes 12.
        mPartnerInfoItem.mapX = (int)(RoleCharacter.GetInstance().ViewTrans.position.x);
        mPartnerInfoItem.mapZ = (int)(RoleCharacter.GetInstance().ViewTrans.position.z);
        mPartnerInfoItem.maxMp = 100;
        mPartnerInfoItem.curMp = 100;
        // Random.Range with int bounds excludes the upper bound, so dir is 0 to 7.
        mPartnerInfoItem.dir = UnityEngine.Random.Range(0, 8);
        mPartnerInfoItem.forceRelation = 0;
        mPartnerInfoItem.moveSpeed = 90000;
        // RoleId must parse as an int, because int.Parse throws otherwise.
        mPartnerInfoItem.roleId = int.Parse(ActorModel.RoleId);
        mPartnerInfoItem.partnerInstanceID = string.Format("{0}_{1}", ActorModel.RoleId, mPartInfo.partnerId);

        // The display name comes from localized format string 73034, filled with the owner name,
        // fellow name, level, and two colors taken from quality and fellow level.
        mPartnerInfoItem.roleName = string.Format(ManualLangCommon.GetString(73034), ActorModel.Name, mPartInfo.partnerName, level.ToString(), CommonTools.GetColorByQuality(mPartInfo.quality), CommonTools.GetColorByFellowLevel(level));

        mPartnerInfoItem.sex = 1;
        mPartnerInfoItem.roleType = (int)XBActorType.Fellow;
        mPartnerInfoItem.spriteTempletId = string.Empty;
        mPartnerInfoItem.bipResId = mPartInfo.shapeItem.bipId;
        // sceneScale is divided by 100, so 150 gives a sprite size of 1.5.
        mPartnerInfoItem.spriteSize = mPartInfo.sceneScale / 100.0f;
        // The list is cleared before the shape items are copied in, so the sprite carries only
        // this fellow's parts.
        mPartnerInfoItem.outwardList.Clear();

        mPartnerInfoItem.outwardList.AddRange(mPartInfo.shapeItem.items);
        XBCharacterManager.GetInstance().Add(mPartnerInfoItem);
    }

    public void AddBaby(ProtoChild.ChildShapeItem pBabyItem)
    {
        // Unlike fellows and pets, no scene check is made here and no partnerInstanceID is set.
        ProtoMap.SpriteViewDataItem mBabyInfo = new ProtoMap.SpriteViewDataItem();
        mBabyInfo.curHp = 100;
        mBabyInfo.maxHp = 120;
        mBabyInfo.level = 15;
        mBabyInfo.gradeId = -1;
        mBabyInfo.mapX = (int)(RoleCharacter.GetInstance().ViewTrans.position.x);
        mBabyInfo.mapZ = (int)(RoleCharacter.GetInstance().ViewTrans.position.z);
        mBabyInfo.maxMp = 100;
        mBabyInfo.curMp = 100;
        mBabyInfo.dir = UnityEngine.Random.Range(0, 8);
        mBabyInfo.forceRelation = 0;
        mBabyInfo.moveSpeed = 90000;
        mBabyInfo.roleId = int.Parse(ActorModel.RoleId);
        mBabyInfo.roleName = string.Format(ManualLangCommon.GetString(63947), string.Empty, ActorModel.Name, pBabyItem.name, pBabyItem.level.ToString());
        mBabyInfo.sex = 1;
        mBabyInfo.roleType = (int)XBActorType.Baby;
        mBabyInfo.spriteTempletId = string.Empty;
        mBabyInfo.bipResId = pBabyItem.shapeItem.bipId;
        mBabyInfo.outwardList.Clear();

        mBabyInfo.outwardList.AddRange(pBabyItem.shapeItem.items);
        XBCharacterManager.GetInstance().Add(mBabyInfo);
    }

    public void AddPets(ProtoImmortal.ImmortalDataItem pPetsItem)
    {
        if (pPetsItem == null || !SteinSceneManager.GetInstance().CurSceneData.canImmortal)
            return;

        ProtoMap.SpriteViewDataItem mPetsInfo = new ProtoMap.SpriteViewDataItem();
        // PetsManager's base data supplies the model, while the instance id, name and level come
        // from pPetsItem.
        ProtoImmortal.ImmortalBaseItem mPetsItem = PetsManager.GetInst().GetInternBase(pPetsItem.id);
        mPetsInfo.curHp = 100;
        mPetsInfo.maxHp = 120;
        mPetsInfo.level = 15;
        mPetsInfo.gradeId = -1;
        mPetsInfo.mapX = (int)(RoleCharacter.GetInstance().ViewTrans.position.x);
        mPetsInfo.mapZ = (int)(RoleCharacter.GetInstance().ViewTrans.position.z);
        mPetsInfo.maxMp = 100;
        mPetsInfo.curMp = 100;
        mPetsInfo.dir = UnityEngine.Random.Range(0, 8);
        mPetsInfo.forceRelation = 0;
        mPetsInfo.moveSpeed = 90000;
        mPetsInfo.roleId = int.Parse(ActorModel.RoleId);
        mPetsInfo.partnerInstanceID = string.Format("{0}_{1}", ActorModel.RoleId, pPetsItem.instanceId);

        mPetsInfo.roleName = string.Format(ManualLangCommon.GetString(63967), string.Empty, ActorModel.Name, pPetsItem.name, pPetsItem.level.ToString());
        mPetsInfo.sex = 1;
        mPetsInfo.roleType = (int)XBActorType.Pets;
        mPetsInfo.spriteTempletId = string.Empty;

        // specialType 1 selects the mutated shape, and any other value uses the normal shape. Both
        // branches register the sprite the same way.
        if (pPetsItem.specialType == 1)
        {
            mPetsInfo.bipResId = mPetsItem.mutateShapeItem.bipId;
            mPetsInfo.outwardList.Clear();
            mPetsInfo.outwardList.AddRange(mPetsItem.mutateShapeItem.items);

            XBCharacterManager.GetInstance().Add(mPetsInfo);
        }
        else
        {
            mPetsInfo.bipResId = mPetsItem.shapeItem.bipId;
            mPetsInfo.outwardList.Clear();
            mPetsInfo.outwardList.AddRange(mPetsItem.shapeItem.items);

            XBCharacterManager.GetInstance().Add(mPetsInfo);
        }
    }

    public override void LeaveScene()
    {
        base.LeaveScene();
        // Fellows and pets are keyed "roleId_id", as AddFellow and AddPets spawn them.
        foreach (var fellow in ActorModel.FellowIDList.Keys)
        {
            XBActorCharacter pFollow = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Fellow, string.Format("{0}_{1}", ActorModel.RoleId, fellow));
            if (pFollow != null)
            {
                SteinCharacterManager.GetInstance().Remove(pFollow);
            }
        }

        if (PlayerModel.PetsIDList != null)
        {
            foreach (string pets in PlayerModel.PetsIDList.Keys)
            {
                XBActorCharacter pPets = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Pets, string.Format("{0}_{1}", ActorModel.RoleId, pets));
                if (pPets != null)
                {
                    SteinCharacterManager.GetInstance().Remove(pPets);
                }
            }
        }

        // The baby is looked up by the owner's RoleId alone. Each companion found is removed
        // through SteinCharacterManager.
        XBActorCharacter pBaby = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Baby, ActorModel.RoleId);
        if (pBaby != null)
        {
            SteinCharacterManager.GetInstance().Remove(pBaby);
        }
    }

    protected override void OnMoveBegin()
    {
        base.OnMoveBegin();
    }

    protected override void OnMoveStop()
    {
        base.OnMoveStop();
    }

    public override bool CanRacastPosY()
    {
        // Returns false while an external move blocks Y raycasts or an XBJumpSkill is being cast,
        // and true otherwise.
        if (mExternalMoveManager.BlocksRaycastY)
            return false;

        if (mCombatController.CastingSkill != null && mCombatController.CastingSkill is XBJumpSkill)
            return false;

        return true;
    }

    public override bool CanCaculateNormalUp()
    {
        // True exactly while mIsRiding is set.
        if (mIsRiding)
            return true;
        else
            return false;
    }

    protected override void OnAnimatorEvent(AnimatorEventMessage eventArgs)
    {
        base.OnAnimatorEvent(eventArgs);
    }

    protected override void HandleMainBipReady()
    {
        base.HandleMainBipReady();

        // Clears the copy flag once the main model is loaded.
        if (HaveFlag(XBActorCommon.FLAG_IN_COPY))
        {
            RemoveFlag(XBActorCommon.FLAG_IN_COPY);
        }

        // Ongoing give-exp and BaiTang states are replayed on the new model, with movement stopped
        // first.
        if (HaveState(XBActorCommon.XB_ACTOR_STATE_GIVE_EXP))
        {
            StopMove();
            AnimGiveExp(true, HaveState(XBActorCommon.XB_ACTOR_STATE_GIVE_EXP_2));
        }
        if (HaveState(XBActorCommon.XB_ACTOR_STATE_BAITANG))
        {
            StopMove();
            AnimBaiTang();
        }

        // Applies swimming again from the last water reading, then remounts if a mount shape is
        // stored and the character is shown.
        if (InSwim)
            Swim(true);

        if (PlayerModel.playerMountShape == null)
            return;

        if (mCharacterModel.ShowCharacterFlag)
            RideOn(PlayerModel.playerMountShape);
    }

    protected override void CustomSetup()
    {
        base.CustomSetup();
        InitTrails();
    }

    #region Transform

    public override void TransformView(string bipName, List<CreatureCorporalityElementData> bodyparts, string fx)
    {
        // Dropping the stored mount shape means HandleMainBipReady for the new model will not
        // remount. A non-empty bip name also dismounts first.
        PlayerModel.playerMountShape = null;

        if (!string.IsNullOrEmpty(bipName))
        {
            RideOff();
        }

        base.TransformView(bipName, bodyparts, fx);
    }

    #endregion

    #region View

    public void InitRuningEffect()
    {
        // Instantiates the swim particle prefab at the origin of the character view and stores it
        // as swimFx. It stays stopped until UpdateMovingFx starts it.
        UnityEngine.Object res = SteinBasicResLoader.GetInstance().GetResource(@"Effect/swim/youyong");
        GameObject runing = MonoBehaviour.Instantiate(res as GameObject);
        runing.transform.parent = mCharacterView.transform;
        runing.transform.localPosition = Vector3.zero;
        runing.transform.localScale = Vector3.one;
        swimFx = runing.GetComponent<ParticleSystem>();
        StopPlayRunningFx();
    }

    public void StopPlayRunningFx()
    {
        if (runingFx != null)
        {
            runingFx.Stop();
        }

        if (swimFx != null)
        {
            swimFx.Stop();
        }
    }

    ParticleSystem runingFx;
    ParticleSystem swimFx;

    public void UpdateMovingFx()
    {
        // The swim effect plays while any water depth is measured and the external move manager
        // does not report the character in the sky. It sits InWaterHight units above the view
        // origin, so a depth of 0.6 puts it at local y 0.6.
        if (InWater && !mExternalMoveManager.IsInSky)
        {
            if (swimFx != null)
            {
                if (!swimFx.isPlaying)
                {
                    swimFx.Play();
                }
                swimFx.transform.localPosition = Vector3.up * InWaterHight;
            }
        }
        else
        {
            if (swimFx != null && swimFx.isPlaying)
            {
                swimFx.Stop();
            }
        }
    }

    #endregion

    #region Combat
    public virtual void EnterAggressive()
    {
        // This flag is what InCombat reports. Entering combat also cancels the idle action, while
        // leaving combat only clears the flag.
        mInCombat = true;
        AnimIdleActionUndo();
    }

    public virtual void EnterPassitive()
    {
        mInCombat = false;
    }

    #endregion
    
    #region RideOn

    private void HandleBusRideOn()
    {
        if (PlayerModel != null && PlayerModel.playerMountShape != null)
        {
            // With no horse model to wait for, the ride pose is applied at once, which also marks
            // the ride complete for RideOff.
            OnRide(PlayerModel.playerMountShape.poseId);
        }
        else
        {
            OnRide();
        }
        mIsPassenger = true;

        // Movement stops before the component takes over positioning. PlayerModel.playerMountShape
        // must be set here, because its driver id and seat index are passed on.
        StopMove();
        XBPlayerRideOnBusComp pComp = SteinGeneralUtils.EnsureComponent<XBPlayerRideOnBusComp>(mCharacterView.gameObject);
        pComp.SetBusInfo(PlayerModel.playerMountShape.driverID, PlayerModel.playerMountShape.passengerPos, (this is RoleCharacter));
    }

    public override void RideOn(ProtoCommon.ShapeItem shapeItem)
    {
        base.RideOn(shapeItem);
        // Runs after base.RideOn, and any earlier ride is ended before the new one starts.
        if (mIsRiding)
        {
            RideOff();
        }
        mIsRiding = true;
        mIsPassenger = false;
        horseProtoId = shapeItem.bipId.ToString();
        this.bodypart_ = shapeItem.items;
        // Cleared so RideOff ignores the new ride until OnRide confirms it.
        isRideOnComplete = false;

        // A nonzero bip id loads a horse model. Bip id 0 with both a driver id and a seat index
        // makes this a bus passenger; for example, driverID 5 and passengerPos 2 seat it at slot 2
        // of player 5. Bip id 0 with either value missing leaves mIsRiding set but the ride
        // incomplete.
        if (!string.IsNullOrEmpty(horseProtoId) && !horseProtoId.Equals("0"))
        {
            RequestHorseRes();
        }
        else
        {
            if (shapeItem.driverID != 0
                && shapeItem.passengerPos != 0)
            {
                HandleBusRideOn();
            }
        }
    }

    /// <summary>
    /// Mount body parts from the last RideOn, read by RequestHorseRes.
    /// </summary>
    private List<ProtoCommon.RoleOutwardItem> bodypart_;
    private bool isInCombatBeforeRide;

    /// <summary>
    /// Set by OnRide once the mount pose is applied. Until then, RideOff does only the bus cleanup.
    /// </summary>
    private bool isRideOnComplete;

    private void RequestHorseRes()
    {
        // 构建坐骑信息
        SpriteProtoData pHorseInfo = SpriteProtoData.Create(horseProtoId, bodypart_, false);
        // Handlers are attached before the load requests, so a ready event raised during
        // ChangeHorseBip is still received. The bip handler detaches itself on first use; the
        // bodypart handler stays for every part and is attached once per request.
        mCharacterView.HorseBipReady += HandleHorseBipReady;
        mCharacterView.HorseBodypartReady -= HandleHorseBodyReady;
        mCharacterView.HorseBodypartReady += HandleHorseBodyReady;

        //下载坐骑
        PlayerModel.ChangeHorseBip(pHorseInfo.bipResName);
        // Parts come from the dictionary SpriteProtoData builds from the shape items, one
        // ChangeHorsePart call each.
        foreach (var item in pHorseInfo.bodypartDic)
        {
            PlayerModel.ChangeHorsePart(item.Key, item.Value);
        }
    }

    private void HandleHorseBipReady()
    {
        mCharacterView.HorseBipReady -= HandleHorseBipReady;

        // With the horse model loaded, applies the pose from the mount shape, or rideType 1 if
        // there is none, and OnRide marks the ride complete.
        if (PlayerModel != null && PlayerModel.playerMountShape != null)
        {
            OnRide(PlayerModel.playerMountShape.poseId);
        }
        else
        {
            OnRide();
        }
    }

    private void HandleHorseBodyReady(CreatureBodypart bodypart)
    {
        SettingsData settings = RoleCharacter.GetInstance().RolePlayer.settingsData;

        // Render settings for each loaded horse part: shadow casting only for the local role with
        // realtime shadows on, and blended reflection probes only at ScreenQuality 2; both are off
        // otherwise.
        ShadowCastingMode shadow = ShadowCastingMode.Off;
        bool reflectionProbes = false;
        ReflectionProbeUsage environmentReflections = ReflectionProbeUsage.Off;

        if (settings.RealtimeShadow && (XBCharacterType == XBActorType.Role))
        {
            shadow = ShadowCastingMode.On;
        }

        if (settings.ScreenQuality == 2)
        {
            environmentReflections = ReflectionProbeUsage.BlendProbes;
        }

        bodypart.UseShadow = (shadow == ShadowCastingMode.On);

        SkinnedMeshRenderer[] anchors = bodypart.BodypartTransform.GetComponentsInChildren<SkinnedMeshRenderer>();
        List<Material> tempMaters = new List<Material>();
        for (int i = 0; i < anchors.Length; i++)
        {
            tempMaters.AddRange(anchors[i].sharedMaterials);
            anchors[i].reflectionProbeUsage = environmentReflections;
            anchors[i].shadowCastingMode = shadow;
        }

        // Outside fly scenes, the shadow_projector child is the inverse of real shadows: shown
        // when the horse casts none, hidden when it does.
        if (SteinSceneManager.GetInstance().sceneType != SceneType.FlyScene)
        {
            Transform shadow_Projector = this.CharacterView.transform.Find("shadow_projector");
            if (shadow_Projector != null)
            {
                if (shadow == ShadowCastingMode.Off)
                {
                    shadow_Projector.gameObject.SetActive(true);
                }
                else
                {
                    shadow_Projector.gameObject.SetActive(false);
                }
            }
        }

        // Each material's shader is replaced by the one Shader.Find returns for the same name. If
        // that throws, the name is logged and the loop goes on.
        for (int i = 0; i < tempMaters.Count; i++)
        {
            if (tempMaters[i] != null)
            {
                try
                {
                    tempMaters[i].shader = Shader.Find(tempMaters[i].shader.name);
                }
                catch (Exception)
                {
                    Debug.LogError(tempMaters[i].shader.name + " shader not same in bundle");
                }
            }
        }
    }

    public override void OnRide(int rideType = 1)
    {
        base.OnRide(rideType);

        // Both the horse-ready path and the bus path end in this call, which lets RideOff
        // dismount.
        isRideOnComplete = true;
	}

    public override void RideOff()
    {
        base.RideOff();

        if (mCharacterView != null)
        {
            // An active bus component means the character is riding as a passenger. Its logical
            // position is set from where the bus carried it, then the component is detached and
            // disabled with driver id 0.
            XBPlayerRideOnBusComp pComp = mCharacterView.gameObject.GetComponent<XBPlayerRideOnBusComp>();
            if (pComp != null)
            {
                if (pComp.enabled)
                {
                    SetPos(GetTransform.position.x, GetTransform.position.z);
                }
                pComp.SetBusInfo(0, 0, false);
            }
        }

        // Dismounting goes ahead only for a completed ride outside fly scenes.
        if (!mIsRiding || !isRideOnComplete || SteinSceneManager.GetInstance().sceneType == SceneType.FlyScene)
        {
            return;
        }

        mIsRiding = false;
        mIsPassenger = false;
        lastMoveTime = RealTime.time;
        UnRide();
    }

    public override void UnRide()
    {
        base.UnRide();
        // Swimming that was held back while mounted is applied again if the character is now deep
        // enough.
        if (InSwim)
            Swim(true);
    }
    #endregion

    #region Fashion

    public override void ShowCharacterView(bool show)
    {
        if (show)
        {
            // Showing is refused at 0 HP or below, or while flag 16384 is set. Hiding is never
            // refused.
            if (ActorModel.CurHp <= 0 || HaveFlag(16384))
            {
                return;
            }
        }

        // Stored on the model before the base call. Update reads it to decide whether an in-view
        // character still needs showing, and HandleMainBipReady reads it before remounting.
        ActorModel.ShowCharacterFlag = show;
        base.ShowCharacterView(show);

        // Hiding also dismounts and stops the movement effects.
        if (!show)
        {
            RideOff();
        }

        if (!show)
        {
            StopPlayRunningFx();
        }
    }

    #endregion

    #region Buff

    protected override void BuffChangeInvoke(BuffChangeType type, GameBuff buff)
    {
        base.BuffChangeInvoke(type, buff);
    }

    #endregion
}
