/*
 * Binds a character's data model to a spawned view object and a movement controller, and defines
 * the ACTOR_STATE values the character can hold. The lifecycle runs in order: Init calls
 * CustomSetup once, then EnterScene builds the view from a shared prefab. EnterScene also parents
 * and positions the view and subscribes to animator events. LeaveScene only detaches, and Release
 * tears down buffs, effects, the subscription, the view and the model. Each Update syncs the view
 * transform back into the model at throttled intervals, expires timed buffs and advances any
 * fade-out. Animation calls mostly forward to the view behind null checks, and a buff list and its
 * effect list are kept in step by paired create/destroy helpers that raise buffChangeEvt.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Albenor.Commons.Asynchronous;
using Albenor.Commons.Execution;
using LormeZa.Move;


/// <summary>
/// In this class only Idle (the initial value of _curState) and Death (set when a fade-out ends)
/// are assigned directly; every other value reaches the character only through SetState.
/// </summary>
public enum ACTOR_STATE 
{
    Idle,
    Run,
    Attack,
    Skill,
    Newbee,
    NewbeeAttack,
    SkillFalse,
    Teleport,
    Tired,   //计算机用疲劳状态 
    TiredRecover,  //进入疲劳状态
    Buff,    //人物硬直
    Controlled,  //人物被外力所扰， 比方击飞等，钻地
    ComboInterrupt, //人物连击中断
    SkillBreak,  //主动的战斗中断
    Skill2,  //战斗技能位2
    SkillFalse2,
    Dash,
    DashRecover,
    DashComboInterrupt,
    DashAttack,
    DashFalse,
    Death,
    BossReborn,
    SynRobotAtk,//同步机器人攻击
    SynRobotSkill,//同步机器人技能
    PreDeath,
}

/// <summary>
/// Abstract base that owns a CharacterModel, a SteinCharacterView and an AMoveController, and
/// exposes them to HUD, creature-bip and animation consumers. Subclasses supply setup,
/// move-controller creation and body-part handling.
/// </summary>
public  abstract class ASteinCharacterBase : ICreatureBip, IAnimatalbeCreature ,IHUDOwner
{
	public abstract bool InCombat { get; }
    public abstract bool isRiding { get; }
    public abstract bool IsPassenger { get; }
	public Transform ViewTrans{ get{ return viewTrans;} }
			
	/// <summary>
	/// Holds the handle returned by the animator-event Subscribe in EnterScene. Release disposes it
	/// and sets it to null, so a second Release skips the dispose.
	/// </summary>
	protected System.IDisposable subscription = null;

	public event SteinSimpleDele	OnCharactorLayerChange;
	public event SteinSimpleDele	OnCharacterHit;
	public event SteinSimpleDele	OnCharacterSelected;
	/// <summary>
	/// The null check is needed because raising a C# event that has no subscribers throws
	/// NullReferenceException; the other two invokers use the same guard.
	/// </summary>
	protected void InvokeOnCharacterHit()
	{
		if(OnCharacterHit!=null)
		{
			OnCharacterHit();
		}
	}
	public void InvokeOnCharcterLayerChange()
	{
		if(OnCharactorLayerChange!=null)
		{
			OnCharactorLayerChange();
		}
	}
	protected void InvokeOnCharacterSelected()
	{
		if(OnCharacterSelected!=null)
		{
			OnCharacterSelected();
		}
	}

	public bool Inited{get{return mInited;}}
	/// <summary>
	/// Set by Init after CustomSetup and cleared by Release, so CustomSetup runs once per
	/// Init/Release cycle.
	/// </summary>
	protected bool mInited = false;
	/*--------------------------------
	 * Base identify of a sprite
	 *--------------------------------*/
	protected CharacterModel mCharacterModel;
	/// <summary>
	/// These accessors read through mCharacterModel, which stays null until SetCharacterModelLayer
	/// is called and is null again after Release; reading them at those times throws.
	/// </summary>
	public string CharacterId{get{return mCharacterModel.RoleId ;}}
	//Player = 0;Monster = 1;Npc = 2
	public int CharacterType{get{return mCharacterModel.CharacterType;}}
	public int PathType{get{return mCharacterModel.PathType;}}
	public CharacterModel CharacterModel{ get{return mCharacterModel;}}

	protected SteinCharacterView mCharacterView;
	public SteinCharacterView CharacterView {get {return mCharacterView;}}

	public float Height {
		get{return mCharacterView.Height;}
		set{mCharacterView.Height = value;}
	}
	public float Radius {
		get{return mCharacterView.Radius;}
		set{ mCharacterView.Radius = value;}
	}

	/// <summary>
	/// Cached transform of the view root, assigned in CreateSpriteView and set to null in Release
	/// together with mCharacterView.
	/// </summary>
	protected Transform viewTrans;
    /// <summary>
    /// The setter stores the value through the model only. HandleMainBipReady later copies model
    /// Scale onto the view as a uniform localScale.
    /// </summary>
    public float Scale {
        get
        {
            return mCharacterModel.Scale;
        }
        set
        {
            mCharacterModel.SetScale(value);
        }
    }
	
	protected LormeZa.Move.AMoveController mMoveController;
	public LormeZa.Move.AMoveController MoveController{get{return mMoveController;}}
	
	public bool inShifting = false;
	
	/// <summary>
	/// Computed once in CreateSpriteView from the horizontal distance to the player compared with
	/// RadiusOfCull.
	/// </summary>
	public bool mInView = false;

	/// <summary>
	/// These three predicates are wrapped as delegates on the move controller in
	/// CreateMoveController, so overriding them changes what the controller allows.
	/// </summary>
	public virtual bool CanMove(){return true; }
	public virtual bool CanFactToTarget(){return true; }
	public virtual bool CanRacastPosY(){return true;}
	/*----------------------------------
	 * self-defined imple
	 *----------------------------------
	 */
	protected abstract void CustomSetup();
	protected abstract void HandleMainBodypartReady(CreatureBodypart bodypart);
	protected abstract LormeZa.Move.AMoveController CreateMoveController(GameObject spriteViewRootGO);
	/// <summary>
	/// Keyed by effect id with one running FX per id; PlayViewEffect stops an existing entry before
	/// adding a new one.
	/// </summary>
	protected Dictionary<string, FXBase> viewEffectDic = new Dictionary<string, FXBase>();

	/**
	 * if can caculate NormalUp,inherit this function
	 * 
	 */
	public virtual bool CanCaculateNormalUp()
	{
		return false;
	}	

	/**
	 * reColaculate character normalUp direction
	 * 
	 */
	public virtual void ReCaculateNormalUp()
	{
		// There is no move controller until CreateSpriteView has run during EnterScene, so calls
		// made before that do nothing.
		if(mMoveController != null)
		{
			mMoveController.ReCaculateNoramlUp();
		}
	}

	/*----------------------------------
	 * Addon on mCharacterModel
	 *----------------------------------
	 */
	public void SetCharacterModelLayer(CharacterModel model)
	{
		this.mCharacterModel = model;
	}

	/// <summary>
	/// Idempotent: a second call before Release returns immediately.
	/// </summary>
	public void Init()
	{
		if(mInited)return;
		CustomSetup();
		mInited = true;
	}

    /// <summary>
    /// Cancels any idle action and switches off the trigger action before playing death animation
    /// type 0, so the death clip is not layered over them.
    /// </summary>
    public virtual void Die()
    {
        AnimIdleActionUndo();
        AnimTriggerAction(false);
        AnimDie(0);
    }

	/// <summary>
	/// CreateSpriteView creates both the view and the move controller, so parenting, layering and
	/// positioning must come after it. SetPos restores the model's stored X/Z into both the model
	/// and the controller.
	/// </summary>
	public virtual  void EnterScene(Transform characterRoot)
	{
		CreateSpriteView();
		
		mCharacterView.transform.parent = characterRoot;
        NGUITools.SetLayer(mCharacterView.gameObject, Layer);
		SetPos(mCharacterModel.transform.X, mCharacterModel.transform.Z);
        SetDir(mCharacterModel.transform.Dir);
		if(mMoveController!=null)
			mMoveController.canPath = true;

		// Subscribing only after the view exists is required because Messenger belongs to the
		// view.
		subscription = mCharacterView.Messenger.Subscribe<AnimatorEventMessage> ( OnAnimatorEvent);
	}
	
	/// <summary>
	/// The view object stays alive and is only unparented, and pathing is switched off; destroying
	/// the view is left to Release.
	/// </summary>
	public virtual void LeaveScene(){
		if(mCharacterView != null)
			mCharacterView.transform.parent = null;
		if(mMoveController!=null)
			mMoveController.canPath = false;
	}
	/// <summary>
	/// Buffs and view effects are cleared first, while the view still exists. Then the pending
	/// delayed idle action is cancelled and the subscription disposed. View handlers are unhooked
	/// before the view is released and destroyed, so it cannot call back into this object. The
	/// model is released last, and mInited is reset so a later Init runs CustomSetup again.
	/// </summary>
	public virtual void Release(){

		mInited = false;
		ClearBuff();
		ClearViewEffect();
        if (animIdleResult != null)
        {
            animIdleResult.Cancel();
            animIdleResult = null;
        }
		if(subscription!=null)
		{
			subscription.Dispose();
			subscription = null;
		}
		if(mCharacterView != null)
		{
			mCharacterView.MainBodypartReady -= HandleMainBodypartReady;
			mCharacterView.MainBipReady -= HandleMainBipReady;
			mCharacterView.Release();
			GameObject.Destroy(mCharacterView.gameObject);
			mCharacterView = null;
			viewTrans = null;
		}
		if(mCharacterModel != null)
		{
			mCharacterModel.Release();
			mCharacterModel=null;
		}
	}

	/// <summary>
	/// Order per frame: model transform sync, buff expiry, then fade-out.
	/// </summary>
	public virtual void Update(float delta)
	{
		TryUpdateCharacterTransform(delta);
		UpdateBuffTime(delta);
		UpdateFadeOut (delta);
	}	

	/// <summary>
	/// nFadeOutParam counts down the seconds left in the fade. bFadeOut is never cleared in this
	/// class once StartFadeOut sets it.
	/// </summary>
	float nFadeOutParam = 1f;
	bool bFadeOut = false;

	public void StartFadeOut(float time)
	{
		bFadeOut = true;
		nFadeOutParam = time;
	}

	/// <summary>
	/// Alpha changes only during the last second. Example: StartFadeOut(3) with 0.5 s frames gives
	/// 2.5, 2.0, 1.5, 1.0 (alpha untouched), then 0.5 (alpha 0.5), then 0.0, which sets Death.
	/// Death is set again on every later frame because the flag stays on.
	/// </summary>
	void UpdateFadeOut(float delta)
	{
		if(bFadeOut)
		{
			nFadeOutParam -= delta;
			if(nFadeOutParam > 0){
				if(nFadeOutParam<1){
					mCharacterView.SetHideAlphaParam(nFadeOutParam);
				}
			}else{
				SetState(ACTOR_STATE.Death);
			}
		}
	}

	/// <summary>
	/// Forward direction recorded at the last model sync, used to measure how far the character has
	/// turned since then.
	/// </summary>
	private Vector3 mPreTowards = Vector3.right;

	//-------------------
	public int Level
	{
		get { return mCharacterModel.Level; }
	}

	/// <summary>
	/// Static, so both prefabs load on first use and are shared by every character instance.
	/// </summary>
	private static UnityEngine.Object mViewRootPrefab = null;
	private static UnityEngine.Object mShadowReceiverPrefab = null;

	protected UnityEngine.Projector mShadowPorjector;
	/// <summary>
	/// Instantiates the view root and finds the shadow projector. Handlers are hooked before the
	/// view's Init, so readiness events raised from Init onward reach this object. Visibility is
	/// then decided, and the move controller is created last because it is built on the view's
	/// GameObject.
	/// </summary>
	protected virtual void CreateSpriteView()
	{
		if (mViewRootPrefab == null)
		{
			mViewRootPrefab = SteinBasicResLoader.GetInstance().GetResource("Creature/SpriteViewRoot");
		}

		if (mShadowReceiverPrefab == null)
		{
			mShadowReceiverPrefab = SteinBasicResLoader.GetInstance().GetResource("Creature/ShadowReceiver");
		}

		var viewRootGO = GameObject.Instantiate(mViewRootPrefab) as GameObject;
		viewRootGO.tag = "Player";
        mShadowPorjector = viewRootGO.GetComponentInChildren<Projector>();

		mCharacterView = SteinGeneralUtils.EnsureComponent<SteinCharacterView>(viewRootGO);
		viewTrans = mCharacterView.transform;

		mCharacterView.ownerCharacter = this;
		mCharacterView.MainBipReady += HandleMainBipReady;
		mCharacterView.MainBodypartReady += HandleMainBodypartReady;
		// The second argument is true only for Player, Monster and Partner actor types.
		mCharacterView.Init(mCharacterModel.ViewData, mCharacterModel.CharacterType == (int)XBActorType.Player || mCharacterModel.CharacterType == (int)XBActorType.Monster || mCharacterModel.CharacterType == (int)XBActorType.Partner);
        SettingsData xb = RoleCharacter.GetInstance().RolePlayer.settingsData;
        
		// The player's own y is substituted into the character position, so only XZ distance
		// counts. Example: player at (0,5,0) and character at X=3, Z=4 gives distance 5, which is
		// in view when RadiusOfCull is 5 or more.
		Vector3 vec = RoleCharacter.GetInstance().ViewTrans.position - new Vector3(mCharacterModel.transform.X, RoleCharacter.GetInstance().ViewTrans.position.y, mCharacterModel.transform.Z);
		mInView = (vec.magnitude <= xb.RadiusOfCull);

		// Type 0 is shown only when it is in view, ShowCharacterFlag is false, the ShowPlayer
		// setting is on and the shown-player count is below ScreenPlayerNum. Types 1, 2 and 3 need
		// only to be in view, and any other type is shown unconditionally.
		if (CharacterType == 1 || CharacterType == 3 || CharacterType == 2 || CharacterType == 0)
		{
			if (CharacterType == 0)
			{
				if(mInView && !mCharacterModel.ShowCharacterFlag && xb.ShowPlayer && XBCharacterManager.GetInstance().GetShowPlayerCount() < xb.ScreenPlayerNum)
				{
					ShowCharacterView(true);
				}
            }
			else
			{
				if(mInView)ShowCharacterView(true);
			}
		}
		else
		{
			ShowCharacterView(true);
		}
	
        CreateMoveController();
	}
	
	public void CreateMoveController()
	{
		// Init runs before the permission delegates and the move-state handler are attached.
		mMoveController = CreateMoveController(mCharacterView.gameObject);
		mMoveController.Init();
		mMoveController.canMoveDele = new CanMoveDelegate(CanMove);
		mMoveController.canFactTotTarget = new CanMoveDelegate(CanFactToTarget);
		mMoveController.canRacastPosY = new CanMoveDelegate(CanRacastPosY);
		mMoveController.canCaculateNormalUp = new CanCaculateNormalUp(CanCaculateNormalUp);

		mMoveController.OnMoveStateChange += HandleOnMoveEvent;

		// For types 5, 3 and 1, any BasicPathMove component on the controller object is disabled;
		// if there is none, nothing changes.
		if( CharacterType == 5 || CharacterType == 3|| CharacterType == 1)//NPC and npc and leadcreature not find path
		{
			BasicPathMove pathMove = mMoveController.gameObject.GetComponent<BasicPathMove>();
			if(pathMove != null)
			{
				pathMove.enabled = false;
			}
		}
	}
	//-----------------------------------------------
	// change the bip of the view
	//-----------------------------------------------
	public void ChangeMainBip( string bipRes)
	{
		mCharacterModel.ChangeMainBip(bipRes, true);
	}

	//-----------------------------------------------
	// change a part of the character
	//-----------------------------------------------
	public virtual void ChangeMainBodypart(string partName, string partRes, int matIndex )
	{
		mCharacterModel.ChangeMainBodyPart(partName, partRes, matIndex, true);
	}

	public CreatureBodypart GetMainBodypart(string name)
	{
		return mCharacterView.GetCharacterBodypart(name);
	}
	
	/// <summary>
	/// A new bip may finish loading while the character is already moving, so the move animation is
	/// restarted on it. The scale from the model is applied and HUD listeners are told the source
	/// is ready.
	/// </summary>
	protected virtual  void HandleMainBipReady()
	{
		if(MoveController != null && MoveController.moveState == SteinMoveState.Moving)
		{
			OnMoveBegin();
		}
        mCharacterView.transform.localScale = new Vector3(mCharacterModel.Scale, mCharacterModel.Scale, mCharacterModel.Scale);

        if (OnHudSourceReady != null)
            OnHudSourceReady();
	}
	public Transform GetTransform
	{
		get
		{
			if(mCharacterView==null)return null;
			return mCharacterView.transform;
		}
	}
	public Transform FindBone(string boneName)
	{
		if(mCharacterView==null)return null;
		return mCharacterView.FindMainCreatureBone(boneName);
	}
	/// <summary>
	/// Looks up head_dummy on first access and caches it on the view. If the lookup returns null,
	/// it is searched again on the next access.
	/// </summary>
	public Transform dummy
	{
		get
		{
			if(CharacterView.headDummy == null)
			{
				CharacterView.headDummy = CharacterView.FindMainCreatureBone("head_dummy");
			}
			return CharacterView.headDummy;
		}
	}
	//----------------------------------------------
	// FX on the character, cannot triggered by effect system, because the effect system cannot get the creature only by the constid
	//----------------------------------------------
	public void PlayViewEffect(string effectId)
	{
		// The old effect must be stopped first because StopViewEffect removes the key; without
		// that, Dictionary.Add would throw on the duplicate id.
		if (viewEffectDic.ContainsKey(effectId))
		{
			Debug.LogWarning("Try play an FX[" + effectId + "] that has been played on character");
			//stop previous one before play new
			StopViewEffect(effectId);
		}
		FXBase fx = FXManager.GetInstance().StartFX(FXType.Common, effectId, mCharacterView._mainCreatureView);
		viewEffectDic.Add(effectId, fx);
	}
	public void StopViewEffect(string effectId)
	{
		if (viewEffectDic.ContainsKey(effectId))
		{
			FXManager.GetInstance().RemoveEffect(viewEffectDic[effectId]);
			viewEffectDic.Remove(effectId);
		}
		else
		{
			Debug.LogWarning("Try to stop an FX[" + effectId + "] that has never been played on character");
		}
	}
	/// <summary>
	/// Removes every tracked FX through FXManager and then empties the map; it is called from
	/// Release.
	/// </summary>
	public void ClearViewEffect()
	{
		foreach (var item in viewEffectDic.Values)
		{
			FXManager.GetInstance().RemoveEffect(item);
		}
		viewEffectDic.Clear();
	}
	//----------------------------------------------
	// Wrapper of animation operation
	//----------------------------------------------
	public float AnimSpeed
	{
		get { return mCharacterView.AnimSpeed; }
		set { mCharacterView.AnimSpeed = value; }
	}
	public void Pause()
	{
		if(mCharacterView != null)
			mCharacterView.Pause();
	}
	public void Resume()
	{
		if(mCharacterView != null)
			mCharacterView.Resume();
	}
	public string GetCurAnimClip()
	{
		return CharacterView.GetCurAnimClip();
	}
	public void CrossFade(int key)
	{
		CharacterView.CrossFade(key);
	}
	public void CrossFade(string name)
	{
		CharacterView.CrossFade(name);
	}
	public void AnimIdle()
	{
		if(mCharacterView != null)mCharacterView.AnimIdle();
	}
	/// <summary>
	/// Stops both give-exp animations and any idle action before starting the move animation, so
	/// they do not keep playing while walking.
	/// </summary>
	public void AnimBeginMove()
	{
        AnimGiveExp(false, false);
        AnimGiveExp(false, true);
        AnimIdleActionUndo();
		if(mCharacterView != null)
			mCharacterView.AnimBeginMove();
	}
	public void AnimEndMove()
	{
		if(mCharacterView != null)
			mCharacterView.AnimEndMove();
	}
	public void AnimUpdateMove(float speedV, float speedH)
	{
		if(mCharacterView != null)
			mCharacterView.AnimUpdateMove(speedV, speedH);
	}

	public void AnimDie(int type)
	{
		if(mCharacterView != null)
		{
			mCharacterView.AnimDie(type);
		}
	}

	public void AnimBeHit(int hitType)
	{
		if(mCharacterView != null)
		{
			mCharacterView.AnimBeHit(hitType);
		}
	}

	public void AnimKnockDown()
	{
		if(mCharacterView != null)
		{
			mCharacterView.AnimKnockDown();
		}
	}
	public void DrawWeapon()
	{
		if(mCharacterView != null)
		{
			mCharacterView.DrawWeapon();
		}
	}
	public void HolsterWeapon()
	{
		if(mCharacterView != null)
		{
			mCharacterView.HolsterWeapon();
		}
	}
	//----------------------------------------------
	// 装备法器
	//----------------------------------------------
	public void DrawWing(string id)
	{
		if(mCharacterView != null)
		{
			mCharacterView.DrawWing(id);
		}
	}
	public void HolsterWing()
	{
		if(mCharacterView != null)
		{
			mCharacterView.HolsterWing();
		}
	}
	public void HideWeapEffectPart(string pPart)
	{
		if(mCharacterView != null)
		{
			mCharacterView.HideWeapEffectPart(pPart);
		}
	}
    public void PackUpWeapon()
    {
        if (mCharacterView != null)
        {
            mCharacterView.PackUpWeapon();
        }
    }
    public void UnPackUpWeapon()
    {
        if (mCharacterView != null)
        {
            mCharacterView.UnPackUpWeapon();
        }
    }
    /// <summary>
    /// Cancels the idle action and mounts the view. If the character is already moving, the move
    /// animation is restarted on the mounted view. Ride listeners get true, and the up normal is
    /// recomputed for the new posture.
    /// </summary>
    public virtual void OnRide(int rideType = 1)
    {
        AnimIdleActionUndo();
        if (mCharacterView != null)
        {
            mCharacterView.OnRide(rideType);
        }
        if (_isMoving)
        {
            mCharacterView.AnimBeginMove();
        }
        if (OnCharacterRide != null)
        {
            OnCharacterRide(true);
        }
        ReCaculateNormalUp();
    }
    /// <summary>
    /// Mirrors OnRide: the horse view is released, listeners get false and the up normal is
    /// recomputed.
    /// </summary>
    public virtual void UnRide()
    {
        if (mCharacterView != null)
        {
            mCharacterView.UnRide();
        }
        mCharacterView.ReleaseHorseCreatureView();
        if (OnCharacterRide != null)
        {
            OnCharacterRide(false);
        }
        ReCaculateNormalUp();
    }
    public virtual void Swim(bool bWater)
    {
        if (mCharacterView != null)
        {
            mCharacterView.AnimSwim(bWater);
        }
    }
	/// <summary>
	/// When moving, the move animation is ended first so the action clip plays without it.
	/// </summary>
	public void AnimPlayAction(int id)
	{
        AnimIdleActionUndo();
		if(mCharacterView != null)
		{
            if (IsMoving)
            {
                mCharacterView.AnimEndMove();
            }
            mCharacterView.AnimPlayAction(id);
		}
	}
	public bool IsInAtkAction()
	{
		if(mCharacterView != null)
		{
			return mCharacterView.IsInAtkAction();
		}
		return false;
	}
	public void AnimTalk()
	{
		if(mCharacterView != null)
		{
			mCharacterView.AnimTalk();
		}
	}
    public void AnimReset()
    {
        if (mCharacterView != null)
        {
            mCharacterView.AnimReset();
        }
    }
	public void AnimSearch(bool playOrStop)
	{
		if(mCharacterView != null)
		{
			mCharacterView.AnimSearch(playOrStop);
		}
	}
	
	/// <summary>
	/// Weapon is packed away while collecting and restored when collecting stops; both happen only
	/// when a view exists. AnimWaKuang follows the same pattern.
	/// </summary>
	public void AnimCollect(bool playOrStop)
	{
		if(mCharacterView != null)
		{
			mCharacterView.AnimCollect(playOrStop);
            if (playOrStop)
            {
                PackUpWeapon();
            }
            else
            {
                UnPackUpWeapon();
            }
		}
	}
	public void AnimDance()
	{
		if(mCharacterView != null)
		{
			mCharacterView.AnimDance();
		}
	}
    /// <summary>
    /// If an idle action is already playing, the new one is deferred. The coroutine undoes the
    /// current action, waits 0.05 s and calls this method again. By then inIdleAction is false, so
    /// the new action plays. Only the latest coroutine handle is kept, for cancellation in Release.
    /// </summary>
    public void AnimIdleActionDo(int type)
    {
        if (inIdleAction)
        {
            animIdleResult = Executors.RunOnCoroutine(DelayAnimIdleActionDo(type));
            return;
        }
        inIdleAction = true;
        if (mCharacterView != null)
        {
            mCharacterView.AnimIdleActionDo(type);
        }
    }
    /// <summary>
    /// True while an idle action animation is active; AnimIdleActionUndo clears it.
    /// </summary>
    public bool inIdleAction = false;
    private Albenor.Commons.Asynchronous.IAsyncResult animIdleResult;
    public IEnumerator DelayAnimIdleActionDo(int type)
    {
        AnimIdleActionUndo();
        yield return new WaitForSeconds(0.05f);
        AnimIdleActionDo(type);
    }

    /// <summary>
    /// Does nothing unless an idle action is active, so the many callers can call it
    /// unconditionally.
    /// </summary>
    public void AnimIdleActionUndo()
    {
        if (!inIdleAction)
            return;
        inIdleAction = false;
        if (mCharacterView != null)
        {
            mCharacterView.AnimIdleActionUndo();
        }
    }
	public void AnimWaKuang(bool playOrStop)
	{
		if(mCharacterView != null)
		{
			mCharacterView.AnimWakuang(playOrStop);
            if (playOrStop)
            {
                PackUpWeapon();
            }
            else
            {
                UnPackUpWeapon();
            }
		}
	}

    public virtual void AnimGiveExp(bool playOrStop, bool bGiveExp1)
	{
        AnimIdleActionUndo();
        if (mCharacterView != null)
		{
			mCharacterView.AnimGiveExp(playOrStop, bGiveExp1);
		}
	}

	public  void AnimPlayActionWithStr(string pStr, int type = 0,int value = 1) {
		if(mCharacterView != null){
			mCharacterView.AnimPlayActionWithStr (pStr,type,value);
		}
	}

	public  void AnimRest() {
		if(mCharacterView != null){
			mCharacterView.AnimRest ();
		}
	}
	
	public  void AnimBaiTang() {
		AnimIdleActionUndo();
		if(mCharacterView != null){
			mCharacterView.AnimBaiTang ();
		}
	}

	public  void AnimJumpDown(bool bReset) {
		if(mCharacterView != null){
			mCharacterView.AnimJumpDown (bReset);
		}
	}

	public  void AnimFallDown() {
		if(mCharacterView != null){
			mCharacterView.AnimFallDown ();
		}
	}

	public  void AnimStopAction(int id)
	{
		if(mCharacterView != null)
		{
			mCharacterView.AnimStopAction(id);
		}
	}
	
	public  void AnimTriggerAction(bool active)
	{
		if(mCharacterView != null)
		{
			mCharacterView.AnimTriggerAction(active);
		}
	}
    public void AnimPlaySkillNotice()
    {
        if (mCharacterView != null)
        {
            mCharacterView.AnimPlaySkillNotice();
        }
    }
	//----------------------------------------------
	// called by
	//----------------------------------------------
	protected virtual  void OnAnimatorEvent(AnimatorEventMessage eventArgs)
	{
	}

	/// <summary>
	/// The model keeps only X and Z; the controller is given a point at y = 0.
	/// </summary>
	public virtual  void SetPos(float x, float z)
	{
		mCharacterModel.transform.SetPos(x, z);
		if( mMoveController!= null)
		{
			Vector3 pos = new Vector3(x, 0, z);
			pos.y = 0;
			mMoveController.SetToPoint(pos);
		}
	}

	/// <summary>
	/// The integer direction is turned into a facing point around the origin, which serves as a
	/// direction vector for the controller.
	/// </summary>
	public void SetDir(int dir)
	{
		mCharacterModel.transform.SetDir(dir);
		if(mMoveController!=null)
		{
			mMoveController.FaceToDir(SteinSceneCommon.DirToFacePoint(dir, Vector3.zero));
		}
	}

	/// <summary>
	/// Heading is atan2(x, z) in degrees. Example: an offset of (1,0,1) gives 45°, and (0,0,-1)
	/// gives 180°. The heading is converted to the model's integer direction.
	/// </summary>
	public void FaceTo(Vector3 target)
	{
		Vector3 loc = target - GetTransform.transform.position;
		if(mMoveController!=null)
		{
			mMoveController.FaceToDir(loc);
		}
		
		float dirEuler = Mathf.Atan2(loc.x, loc.z) * Mathf.Rad2Deg;
		mCharacterModel.transform.SetDir(SteinSceneCommon.EulerToDir(dirEuler));
	}

	public  void MoveToPos(Vector3 pos)
	{	
		// Within 2 units the controller snaps to the target via Stop instead of pathing. Example:
		// 1.5 units away stops, while 3 units away calls MoveToPoint. The overload below applies
		// the same rule and passes targetRadius.
		if(mMoveController == null)return ;
		if((GetTransform.position-pos).magnitude <= 2)//非常接近的话，就直接设置人物位置并停下
		{
			mMoveController.Stop(pos);
		}
		else
			mMoveController.MoveToPoint(pos);
	}

	public void MoveToPos(Vector3 pos,float targetRadius)
	{	
		if(mMoveController == null)return ;
		if((GetTransform.position-pos).magnitude <= 2)//非常接近的话，就直接设置人物位置并停下
		{
			mMoveController.Stop(pos);
		}
		else
			mMoveController.MoveToPoint(pos, targetRadius);

	}

	/// <summary>
	/// Goes through MoveToPos, so the same 2-unit stop check applies to the computed point.
	/// </summary>
	public void MoveToDir(int dir)
	{
		if( mMoveController!= null)
			MoveToPos(SteinSceneCommon.DirToFacePoint(dir, mMoveController.transform.position));
	}

	/// <summary>
	/// Maps horizontal and vertical input to world X and Z.
	/// </summary>
	public void MoveToDir(float h, float v)
	{
		if( mMoveController!= null)
			mMoveController.MoveToDir(new Vector3(h, 0, v));
	}
	
	public void StopMove()
	{
        if (mMoveController != null)
            mMoveController.Stop(CharacterView.transform.position);
	}

	public void StopMove(Vector3 dest)
	{
		if(mMoveController != null)
            mMoveController.Stop(dest);
	}

    public void StopMoveImmediately(Vector3 dest)
    {
        if (mMoveController != null)
            mMoveController.StopImmediately(dest);
    }

    /// <summary>
    /// Sets the moving flag directly, without starting or stopping any animation.
    /// </summary>
    public void SetPathMoveMoveState(bool isMove)
    {
        _isMoving = isMove;
    }

    protected bool _isMoving = false;
    public virtual bool IsMoving
    {
        get
        {
            return _isMoving;
        }
    }
    public virtual bool IsGlide 
    {
        get
        {
            return false;
        }
    }
	protected float lastMoveTime;
	/// <summary>
	/// Moving cancels search, collect and dig animations, records the time and starts the move
	/// animation. Idle clears the flag and ends movement. Gather and Search mark the character as
	/// moving but play their own clip instead of the move clip. Other states are ignored.
	/// </summary>
	void HandleOnMoveEvent(SteinMoveState eventType)
	{
		switch(eventType)
		{
		case SteinMoveState.Moving:
			AnimSearch(false);
			AnimCollect(false);
			AnimWaKuang(false);
            lastMoveTime = RealTime.time;
            _isMoving = true;
            OnMoveBegin();
			break;
		case SteinMoveState.Idle:
            _isMoving = false;
			OnMoveStop();
			break;
		case SteinMoveState.Gather:
			//采集的动画和移动的动画，需要相同，否则用AnimEndMove
            _isMoving = true;
			AnimCollect(true);
			break;
		case SteinMoveState.Search:
			//搜寻的动画和移动的动画，需要相同，否则用AnimEndMove
			AnimSearch(true);
            _isMoving = true;
            break;			
		}
	}

    protected virtual void OnMoveBegin()
    {
        AnimBeginMove();
    }

    protected virtual void OnMoveStop()
    {
        AnimEndMove();
    }
	private float mSinceLastTransformUpdate = 0;
	private const float TRANSFORM_UPDATE_INTERVAL = 1f;
	
	/// <summary>
	/// The timer accumulates even while not moving, so the first check after motion starts can sync
	/// at once. The dot product is rounded to two decimals before Acos, which keeps values like
	/// 1.0000001 from producing NaN.
	/// </summary>
	protected void TryUpdateCharacterTransform(float delta)
	{
		if(!mCharacterView)return;
		mSinceLastTransformUpdate += delta;
		if( mMoveController.moveState != SteinMoveState.Moving && !IsGlide)
		{
            
			return;
		}
		Vector3 curTowards = mCharacterView.transform.forward.normalized;
		float dirAngle = Mathf.Acos(Mathf.Round(Vector3.Dot(curTowards, mPreTowards) * 100) / 100) * Mathf.Rad2Deg;

		// In combat the model syncs after 10° of turn or 0.5 s, and out of combat after 20° or 1
		// s. Example: a dot of 0.94 gives about 19.9°, which syncs in combat but not outside it.
		if (InCombat)
		{
			if(dirAngle >= 10 || mSinceLastTransformUpdate >= 0.5f)//cross 10degree, or time since last update greater than 0.5s
			{
				mSinceLastTransformUpdate = 0;
				UpdateCharacterTransform();
			}
		}
		else if (!InCombat)
		{
			if(dirAngle >= 20 || mSinceLastTransformUpdate >= 1f)//cross 20degree, or time since last update greater than 1s
			{
				mSinceLastTransformUpdate = 0;
				UpdateCharacterTransform();
			}
		}

	}
	/// <summary>
	/// Copies the view's position and yaw into the model and records the current forward for the
	/// next turn check.
	/// </summary>
	public virtual void UpdateCharacterTransform()
	{

		mCharacterModel.transform.SetPos(mCharacterView.transform.position);
        mCharacterModel.transform.SetDir(SteinSceneCommon.EulerToDir(mCharacterView.transform.eulerAngles.y));
							
		mPreTowards = mCharacterView.transform.forward.normalized;
	}
    //进入安全区需要移动的 NPC 不可穿过安全区回调
    public virtual void OnEnterArea(int areaId)
    {
        StopMove();
    }

    /// <summary>
    /// buffEffectList holds at most one FX per buff id. A buff can have no entry when its effectId
    /// is 0 or less, when it is hidden, or when the effect budget refuses it.
    /// </summary>
    private List<GameBuff> buffList = new List<GameBuff>();
    private List<BuffIdEffectInfo> buffEffectList = new List<BuffIdEffectInfo>();

    public List<GameBuff> spriteBuffList { get { return buffList; } }

    private class BuffIdEffectInfo
    {
        public int mId;
        public FXBase mFx;
        public BuffIdEffectInfo(int id, FXBase fx)
        {
            mId = id;
            mFx = fx;
        }
    }

    public GameBuff GetBuffById(int effectId)
    {
        return buffList.Find(x => x.id == effectId);
    }

    /// <summary>
    /// Matches by comparing the string form of each buff's numeric effectId and returns the first
    /// match.
    /// </summary>
    public GameBuff GetBuffByEffectID(string effectId)
    {
        return buffList.Find(x => x.effectId.ToString() == effectId);
    }

    /// <summary>
    /// A buff with an id already present replaces the old one in its list position, and its effect
    /// is recreated; otherwise the buff is appended.
    /// </summary>
    public void AddBuff(GameBuff buff)
    {
        GameBuff buffInfo = GetBuffById(buff.id);
        if (buffInfo != null)
        {
            //有buff则替换
            ReplaceBuff(buff.id, buff);
            return;
        }
        buffList.Add(buff);
        CreateBuffEffect(buff);
    }

    public void RemoveBuff(int id)
    {
        GameBuff tmpBuff = buffList.Find(x => x.id == id);
        if (tmpBuff != null)
        {
            if (buffList.Contains(tmpBuff))
            {
                buffList.Remove(tmpBuff);
                DestroyBuffEffect(tmpBuff);
            }
        }
    }

    public void ReplaceBuff(int oldId, GameBuff newBuff)
    {
        for (int i = 0; i < buffList.Count; i++)
        {
            if (buffList[i].id == oldId)
            {
                //handle old buff
                DestroyBuffEffect(buffList[i]);
                buffList[i] = newBuff;
                CreateBuffEffect(newBuff);
                break;
            }
        }
    }

    /// <summary>
    /// remainTime of -1 marks a permanent buff. Remaining time is remainTime minus the real time
    /// elapsed since remainCurTime. Example: remainTime 10, remainCurTime 100, now 111 gives -1, so
    /// the buff is removed. Expired buffs are collected first and removed after the loop, so the
    /// list is not changed while it is being iterated.
    /// </summary>
    public void UpdateBuffTime(float deltaTime)
    {
        if (buffList.Count <= 0)
            return;
        toRemove.Clear();
        for (int i = 0; i < buffList.Count; i++)
        {
            if (buffList[i].remainTime == -1)
                continue;
            float curTime = buffList[i].remainTime - (Time.realtimeSinceStartup - buffList[i].remainCurTime);
            if (curTime <= 0)
            {
                toRemove.Add(buffList[i]);
            }
        }
        foreach (GameBuff buff in toRemove)
        {
            buffList.Remove(buff);
            DestroyBuffEffect(buff);
        }
        toRemove.Clear();
    }

    /// <summary>
    /// Scratch list shared by UpdateBuffTime and RemoveBuffByType, cleared before and after each
    /// use.
    /// </summary>
    private List<GameBuff> toRemove = new List<GameBuff>();

    /// <summary>
    /// 根据类型的buff进行删除
    /// </summary>
    /// <param name="type">1死亡  2切换场景</param>
    public void RemoveBuffByType(int type)
    {
        if (buffList.Count <= 0)
            return;
        toRemove.Clear();
        for (int i = 0; i < buffList.Count; i++)
        {
            //1死亡
            if (buffList[i].dieRemove && type == 1)
            {
                toRemove.Add(buffList[i]);
            }
            else if (buffList[i].dieSceneLoad && type == 2)
            {
                toRemove.Add(buffList[i]);
            }
        }
        foreach (GameBuff buff in toRemove)
        {
            buffList.Remove(buff);
            DestroyBuffEffect(buff);
        }
        toRemove.Clear();
    }

    /// <summary>
    /// Counts only buffs with a positive icon value.
    /// </summary>
    public int GetBuffCount()
    {
        int count = 0;
        for (int i = 0; i < buffList.Count; i++)
        {
            if (buffList[i].icon > 0)
                count++;
        }
        return count;
    }

    //创建BUFF特效
    private void CreateBuffEffect(GameBuff buff)
    {
        BuffChangeInvoke(BuffChangeType.Add, buff);
        if (buff.effectId <= 0)
            return;

        //气泡不受屏幕显示控制
        if (buff.type != (int)ProtoSkill.BuffType.SHOW_INFO)
        {
            if (!mCharacterModel.ShowCharacterFlag || !RoleCharacter.GetInstance().RolePlayer.settingsData.ShowEffect)
                return;
        }
        if (FXManager.GetInstance().CanAddSmallEffect() || this is RoleCharacter)
        {
            ICreatureBip castor = null;
            if (buff.casterId > 0)
            {
                castor = XBCharacterManager.GetInstance().GetValidActor((XBActorType)buff.casterType, buff.casterId.ToString());
            }
            FXBase fx = null;
            if (this is RoleCharacter)
            {
                // While the role character is casting a skill obtained as ICECEPT, StartFX gets an
                // extra argument of 14.
                if(RoleCharacter.GetInstance().RoleCombatController.IsCasting  
                        && RoleCharacter.GetInstance().RoleCombatController.CastingSkill != null
                        && RoleCharacter.GetInstance().RoleCombatController.CastingSkill.skillInfo.skillObtainMethod == SKILL_OBTAIN_TYPE.ICECEPT)
                {
                    fx = FXManager.GetInstance().StartFX(FXType.Buff, buff.effectId.ToString(), this, castor, 14);
                }
                else
                {
                    fx = FXManager.GetInstance().StartFX(FXType.Buff, buff.effectId.ToString(), this, castor);
                }
            }
            else
            {
                fx = FXManager.GetInstance().StartFX(FXType.Buff, buff.effectId.ToString(), this, castor);
            }
            if (this is RoleCharacter)
            {
                if (fx != null)
                {
                    AddBuffEffect(new BuffIdEffectInfo(buff.id, fx));
                }
            }
            else
            {
                if (fx != null)
                {
                    AddBuffEffect(new BuffIdEffectInfo(buff.id, fx));
                }
            }
        }
    }

    /// <summary>
    /// Keeps one effect per buff id by removing any existing FX for that id before adding the new
    /// one.
    /// </summary>
    private void AddBuffEffect(BuffIdEffectInfo pInfo)
    {
        BuffIdEffectInfo tmpInfo = buffEffectList.Find(o => o.mId == pInfo.mId);
        if (tmpInfo != null)
        {
            FXManager.GetInstance().RemoveEffect(tmpInfo.mFx);
            buffEffectList.Remove(tmpInfo);
        }

        buffEffectList.Add(pInfo);
    }

    //删除BUFF特效
    private void DestroyBuffEffect(GameBuff buff)
    {
        BuffChangeInvoke(BuffChangeType.Remove, buff);
        BuffIdEffectInfo tmpInfo = buffEffectList.Find(o => o.mId == buff.id);
        if (tmpInfo != null)
        {
            FXManager.GetInstance().RemoveEffect(tmpInfo.mFx);
            buffEffectList.Remove(tmpInfo);
        }
    }

    public event GameBuffChangeDelegete buffChangeEvt;

    protected virtual void BuffChangeInvoke(BuffChangeType type, GameBuff buff) 
    {
        if (buffChangeEvt != null)
        {
            buffChangeEvt(type, buff);
        }
    }

    /// <summary>
    /// Raises Remove for each buff and destroys its effect before both lists are emptied.
    /// </summary>
    protected void ClearBuff()
    {
        for (int i = 0; i < buffList.Count; i++)
        {
            DestroyBuffEffect(buffList[i]);
        }
        buffList.Clear();
        buffEffectList.Clear();
    }

    protected ACTOR_STATE _curState = ACTOR_STATE.Idle;
    public ACTOR_STATE curState
    {
        get
        {
            return _curState;
        }
    }

    /// <summary>
    /// Assigns the state with no transition checks.
    /// </summary>
    public void SetState(ACTOR_STATE state)
    {
        _curState = state;
    }    

    public void BehitFlashLight()
    {
        mCharacterView.BehitFlashLight();
    }

    public void SetAlpha(float alphaValue)
    {
        mCharacterView.SetAlpha(alphaValue);
    }

    public void SetHideAlpha(bool bHide)
    {
        mCharacterView.SetHideAlpha(bHide);
    }

    public event SteinSimpleDele OnHudSourceReady;
    public event SteinBoolDele OnCharacterRide;

    public CreatureView HUDCreatureView
    {
        get
        {
            return CharacterView._mainCreatureView;
        }
    }
    /// <summary>
    /// A hidden character reports ready at once; a shown one waits until its main bip has loaded.
    /// </summary>
    public virtual bool HudSourceReady
    {
        get
        {
            if (mCharacterModel.ShowCharacterFlag)
            {
                return CharacterView.IsMainBipReady;
            }
            return true;
        }
    }
    /// <summary>
    /// Default layer is 8; EnterScene applies it to the whole view hierarchy.
    /// </summary>
    public virtual int Layer
    {
        get
        {
            return 8;
        }
    }
        
    public void PlayerBulletTime()
    {
        // Starts the coroutine by name, so it depends on the view component having a method named
        // PlayBulletTime.
        mCharacterView.StartCoroutine("PlayBulletTime");
    }

    /// <summary>
    /// Showing passes the model's view data to the view. Hiding is ignored for RoleCharacter
    /// instances.
    /// </summary>
    public virtual void ShowCharacterView(bool show)
    {
        if (show)
        {
            if (mCharacterView != null)
            {
                mCharacterView.Show(mCharacterModel.ViewData);
            }
        }
        else
        {
            if (!(this is RoleCharacter))
            {

                if (mCharacterView != null)
                {
                    mCharacterView.Hide();
                }
            }
        }
    }
}
