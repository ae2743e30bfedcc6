/*
 * Drives a character's visible body: it sets up a trigger capsule and a rigidbody on its own
 * object, then builds a main creature view and, when the owner's CharacterType is 0 or below, a
 * riding creature view, both as children at the local origin. It binds view-data change events
 * straight to those views and re-raises their bip-loaded and bodypart-ready callbacks as its own
 * events. Nearly all animation calls are forwarded to the main view, and riding works by moving
 * the main view under a seat bone of the riding view and back. Scale is eased toward a target by
 * UpdateScale, and bullet time briefly lowers Time.timeScale. Init must run first, because many
 * members use _mainCreatureView without a null check.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SteinCharacterView : MonoBehaviour, IAnimatalbeCreature, IAreaTriggle {
	// Reference to owner fsm
	public ASteinCharacterBase ownerCharacter;
	
	/// <summary>
	/// Created once per instance and only handed out through the Messenger property.
	/// </summary>
	private IMessenger messenger = new Messenger();
	
	/*********** Body Part ***********/
	public bool _posInited = false;
	
	public GameObject shadowProjector;
	
	/// <summary>
	/// Cached layer value; the Layer getter returns this, not gameObject.layer, so the two can
	/// differ if the layer is changed elsewhere.
	/// </summary>
	private int _layer = 0;
	
	private XBActorCharacterFlash flash = null;
	
	#region Layer of Character module
	public int Layer {
		get {
			return _layer;
		}
		set {
			// Only a changed value is applied; setting 0 while the cache is still 0 does nothing,
			// even if the object is really on another layer.
			if (_layer != value) {
				_layer = value;
				// NGUITools.SetLayer applies the layer to this object and all of its children, so
				// both creature views follow.
				NGUITools.SetLayer(gameObject, _layer);
			}
		}
	}
	#endregion
	
	/*********** Charactor Body Part ************/	
	#region creature view creation entrance(player)
	
	public Transform headDummy;
	/// <summary>
	/// Set to the main view's "Head_tx" bone each time the main bip finishes loading.
	/// </summary>
	private Transform mainCreatureDummy = null;
	
	/// <summary>
	/// The root is set up first, then the riding view (only when CharacterType &lt;= 0), then the
	/// main view, so the riding view exists before anything can ask the rider to mount.
	/// </summary>
	public void Init(CharacterViewData characterViewData, bool bFlash) {
		InitSpriteViewRoot();
		if(ownerCharacter.CharacterType <= 0) {
			InitRidingCreatureView(characterViewData);
		}
		InitMainCreatureView(characterViewData, bFlash);
	}
	
	protected void InitSpriteViewRoot() {
		// Seeding the target from the current x scale makes Scale equal the real scale, so no
		// easing runs until a different value is set.
		_targetScale = transform.localScale.x;
		
		CapsuleCollider capsuleCollider = SteinGeneralUtils.EnsureComponent<CapsuleCollider>(gameObject);
		capsuleCollider.height = 3f;
		capsuleCollider.radius = 1f;
		// With height 3 the centre sits at y 1.5, which puts the bottom of the capsule on the
		// object's pivot.
		capsuleCollider.center = new Vector3(0f, capsuleCollider.height / 2, 0f);
		capsuleCollider.isTrigger = true;
		
		Rigidbody rigidbody = SteinGeneralUtils.EnsureComponent<Rigidbody>(gameObject);
		rigidbody.freezeRotation = true;
		// With gravity off, a high drag of 20 and rotation frozen, the body only slides briefly
		// when pushed.
		rigidbody.drag = 20f;
		rigidbody.useGravity = false;
	}
	
	#endregion
	
	#region Collider operation
	public IMessenger Messenger {
		get { return messenger; }
	}
	
	public float Height {
		get { return SteinGeneralUtils.EnsureComponent<CapsuleCollider>(gameObject).height; }
		// The centre is kept at half the height so the base stays on the pivot; for example, a
		// height of 4 gives a centre of y 2.
		set { SteinGeneralUtils.EnsureComponent<CapsuleCollider>(gameObject).height = value;
              SteinGeneralUtils.EnsureComponent<CapsuleCollider>(gameObject).center = new Vector3(0f, value / 2, 0f);
		}
	}
	
	public float Radius {
		get { return SteinGeneralUtils.EnsureComponent<CapsuleCollider>(gameObject).radius; }
		set { SteinGeneralUtils.EnsureComponent<CapsuleCollider>(gameObject).radius = value; }
	}
	#endregion
	
	#region Release operation
	void OnDestroy() {
		StopAllCoroutines();
	}
	
	/// <summary>
	/// Handlers are removed before each view is released, so late callbacks no longer reach this
	/// object; bullet time is then reset, which restores Time.timeScale if it was still lowered.
	/// </summary>
	public void Release() {
		_mainCreatureView.OnBodypartReady 	-= HandleOnBodypartReady;
		_mainCreatureView.OnCreatureBipLoaded 	-= HandleOnCreatureBipLoaded;
		_mainCreatureView.Release();
		if(mRidingCreatureView != null) {
			mRidingCreatureView.OnCreatureBipLoaded -= HandleOnRidingCreatureBipLoaded;
			mRidingCreatureView.OnBodypartReady	-= HandleOnRidingCreatureBodyLoaded;
			mRidingCreatureView.Release();
		}
		ResetBulletTime();
	}
	
	public void ReleaseHorseCreatureView() {
		if(mRidingCreatureView != null) {
			// If the rider is still parented inside the riding hierarchy, it is moved back to the
			// root with an identity local transform first, so it is not hidden or released
			// together with the mount.
			if(NGUITools.IsChild(mRidingCreatureView.transform, _mainCreatureView.transform)) {
				_mainCreatureView.transform.parent = transform;
				_mainCreatureView.transform.localPosition = Vector3.zero;
				_mainCreatureView.transform.localRotation = Quaternion.identity;
				_mainCreatureView.transform.localScale = Vector3.one;
			}
			// For a RoleCharacter owner only the mount's Bip object is deactivated; other owners
			// release the riding view's visuals.
			if(ownerCharacter is RoleCharacter) {
				if(mRidingCreatureView.mAvatar != null && mRidingCreatureView.mAvatar.Bip != null) {
					mRidingCreatureView.mAvatar.Bip.SetActive(false);
				}
			} else {
				mRidingCreatureView.ReleaseView();
			}
		}
	}
	
	#endregion
	
	/// <summary>
	/// A uniform scale; the getter reads only the x component.
	/// </summary>
	public float CurScale {
		get {return transform.localScale.x; }
		set { transform.localScale = Vector3.one * value; }
	}
	
	#region Scale operation
	/// <summary>
	/// SCALE_SPEED is scale units per second, and SCALE_ECLIPSE is the distance at which easing
	/// snaps to the target.
	/// </summary>
	protected readonly float SCALE_SPEED = 6f;
	protected readonly float SCALE_ECLIPSE = 0.1f;
	protected float _targetScale;
	protected bool _updateScale = false;
	protected bool mIsScaleUp = true;
	
	public float Scale {
		get { return _targetScale; }
		set {
			float scale = value;
			// The direction is judged against the real current scale, not the previous target;
			// assigning the same target again leaves any easing already under way unchanged.
			if(scale != _targetScale) {
				_updateScale = true;
				mIsScaleUp = scale > CurScale;
			}
			_targetScale = scale;
		}
	}
	
	public void ChangeScale(float scale) {
		Scale = scale;
	}
	
	/// <summary>
	/// Steps SCALE_SPEED * deltaTime toward the target and snaps once the step passes within
	/// SCALE_ECLIPSE; for example, from 1.0 toward 1.5 with deltaTime 0.05 it sets 1.3, then the
	/// next step of 1.6 gives 1.5 - 1.6 = -0.1 &lt; 0.1, so it snaps to 1.5.
	/// </summary>
	protected void UpdateScale(float deltaTime) {
		if(_updateScale) {
			float deltaScale = _targetScale - CurScale;
			if (mIsScaleUp) {
				float scale = CurScale + SCALE_SPEED * deltaTime;
				if(_targetScale - scale < SCALE_ECLIPSE) {
					_updateScale = false;
					CurScale = _targetScale;
				} else {
					CurScale = scale;
				}
			} else {
				// This mirrors the upward branch; for example, from 2.0 toward 1.5 it sets 1.7,
				// then 1.4 gives 1.5 - 1.4 = 0.1 > -0.1, so it snaps to 1.5.
				float scale = CurScale - SCALE_SPEED * deltaTime;
				if(_targetScale - scale > (-1f * SCALE_ECLIPSE)) {
					_updateScale = false;
					CurScale = _targetScale;
				} else {
					CurScale = scale;
				}
			}
		}
	}
	#endregion
	
	#region Accessable Operation
	
	/// <summary>
	/// Raised from the main view's load callbacks; the riding view has its own Horse events.
	/// </summary>
	public event SteinSimpleDele MainBipReady;
	public event BodypartReadyDele MainBodypartReady;
	
	public CreatureView _mainCreatureView;
	public CreatureView 	mRidingCreatureView;
	
	/// <summary>
	/// Throws if Init has not run yet.
	/// </summary>
	public bool IsMainBipReady {
		get {
			return _mainCreatureView.BipReady;
		}
	}
	
	protected void InitMainCreatureView(CharacterViewData characterView, bool bFlash) {
		_mainCreatureView = CreatureView.CreateCreatureView();
		_mainCreatureView.gameObject.layer = gameObject.layer;
		_mainCreatureView.Init();
		_mainCreatureView.transform.parent = transform;
		_mainCreatureView.transform.localPosition = Vector3.zero;
		
		_mainCreatureView.OnCreatureBipLoaded += HandleOnCreatureBipLoaded;
		_mainCreatureView.OnBodypartReady += HandleOnBodypartReady;
		// With flash on, the flash component is placed on the main view and synced to the owner's
		// rim style list; otherwise flash stays null and every flash call in this class is
		// skipped.
		if(bFlash) {
			flash = SteinGeneralUtils.EnsureComponent<XBActorCharacterFlash>(_mainCreatureView.gameObject);
			List<int> list =  ownerCharacter.CharacterModel.RimStyleList;
			if(flash != null && list != null) {
				flash.SyncFlash(list);
			}
		} else {
			flash = null;
		}
		// A null view data still yields a working but unbound view; later model changes will not
		// reach it.
		if(characterView == null) {
			Debug.LogWarning("Init main creature view with NULL CharacterModel");
		} else {
			characterView.OnCreatureBipChange 		+= _mainCreatureView.ChangeBip;
			characterView.OnCreatureBodypartChange	+= _mainCreatureView.ChangeBodypart;
			characterView.OnScaleChange 			+= ChangeScale;
		}
	}
	
	private void HandleOnBodypartReady(CreatureBodypart bodypart) {
		if(MainBodypartReady != null) {
			MainBodypartReady(bodypart);
		}
		if(flash != null) {
			flash.ViewChange();
		}
	}

	/// <summary>
	/// MainBipReady is raised before headDummy is resolved, so a subscriber reading headDummy
	/// inside that event still sees the previous bone.
	/// </summary>
	private void HandleOnCreatureBipLoaded() {
		if(MainBipReady != null) {
			MainBipReady();
		}
		mainCreatureDummy = FindMainCreatureBone("Head_tx");
		headDummy = mainCreatureDummy;
		if(flash != null) {
			flash.ViewChange();
		}
		
	}

	
	public void ChangeCharacterBip(string bipName) {
		_mainCreatureView.ChangeBip(bipName);
	}
	
	public void ChangeCharacterMesh(string partName, string meshName) {
		_mainCreatureView.ChangeBodypart(new CreatureCorporalityElementData(partName, meshName), true);
	}
	
	public CreatureBodypart GetCharacterBodypart(string name) {
		return _mainCreatureView.GetBodypart(name);
	}
	
	/// <summary>
	/// An empty name returns the root; otherwise it tries Transform.Find from the root, then the
	/// main view's own lookup, and can return null.
	/// </summary>
	public Transform FindMainCreatureBone(string boneName) {
		if(string.IsNullOrEmpty(boneName)) return transform;
		Transform bone = transform.Find(boneName);
		if(bone == null) {
			bone = _mainCreatureView.FindBone(boneName);
		}
		return bone;
	}
	#endregion
	
	#region Riding creature
	private Transform horseDummy;
	public event SteinIntDele MainCreatureActionEvent;
	public event SteinSimpleDele HorseBipReady;
	public event BodypartReadyDele HorseBodypartReady;
	
	/// <summary>
	/// Wired like the main view, except that no scale event is bound.
	/// </summary>
	protected void InitRidingCreatureView(CharacterViewData viewData) {
		mRidingCreatureView = CreatureView.CreateCreatureView();		
		mRidingCreatureView.gameObject.layer = gameObject.layer;
		mRidingCreatureView.Init();
		mRidingCreatureView.transform.parent = transform;
		mRidingCreatureView.transform.localPosition = Vector3.zero;
		mRidingCreatureView.OnCreatureBipLoaded += HandleOnRidingCreatureBipLoaded;
		mRidingCreatureView.OnBodypartReady	+= HandleOnRidingCreatureBodyLoaded;
		if(viewData == null) {
			Debug.LogWarning("Init Riding creature view with NULL CharacterModel");
		} else {
			viewData.OnRidingCreatureBipChange 		+= mRidingCreatureView.ChangeBip;
			viewData.OnRidingCreatureBodypartChange	+= mRidingCreatureView.ChangeBodypart;
		}
	}
	
	/// <summary>
	/// Same lookup order as FindMainCreatureBone, but it falls back to the riding view.
	/// </summary>
	private Transform FineHorseCreatureBone(string boneName) {
		if(string.IsNullOrEmpty(boneName)) {
			return transform;
		}
		Transform bone = transform.Find(boneName);
		if(bone == null) {
			bone = mRidingCreatureView.FindBone(boneName);
		}
		return bone;
	}
	
	private void HandleOnRidingCreatureBipLoaded() {
		horseDummy = FindRidingCreatureBone("Head_tx");
		if(HorseBipReady != null) {
			HorseBipReady();
		}
	}
	
	private void HandleOnRidingCreatureBodyLoaded(CreatureBodypart bodypart) {
		if(HorseBodypartReady != null) {
			HorseBodypartReady(bodypart);
		}
	}
	
	/// <summary>
	/// There is no null guard, so this throws when the character has no riding view.
	/// </summary>
	public Transform FindRidingCreatureBone(string boneName) {
		return mRidingCreatureView.FindBone(boneName);
	}	
	#endregion

	
	/************ Animation Control ***********/
	#region IAnimatalbeCreature implementation

	public void Pause() {
		_mainCreatureView.Pause();
	}

	public void Resume() {
		_mainCreatureView.Resume();
	}
	
	public void AnimStop() {
		_mainCreatureView.AnimStop();
	}

	public string GetCurAnimClip() {
		return _mainCreatureView.GetCurAnimClip();
	}
	
	public void CrossFade(int key) {
		_mainCreatureView.CrossFade(key);
	}
	
	public void CrossFade(string name) {
		_mainCreatureView.CrossFade(name);
	}
	
	public void AnimIdle() {
		_mainCreatureView.AnimIdle();
	}
	
	/// <summary>
	/// Both views get the move call, so mount and rider start moving together; either one may be
	/// absent.
	/// </summary>
	public void AnimBeginMove() {
		if(_mainCreatureView != null) {
			_mainCreatureView.AnimBeginMove();
		}
		if(mRidingCreatureView != null) {
			mRidingCreatureView.AnimBeginMove();
		}
	}
	
	public void AnimEndMove() {
		if(_mainCreatureView != null) {
			_mainCreatureView.AnimEndMove();
		}
		if(mRidingCreatureView != null) {
			mRidingCreatureView.AnimEndMove();
		}
	}
	
	public void AnimSwim(bool bInWater) {
		if(_mainCreatureView != null) {
			// Only the ride animation state is set, to 10 in water and 0 otherwise; parenting is
			// not touched.
			_mainCreatureView.AnimOnRide(bInWater? 10: 0);
		}
	}

	/// <summary>
	/// Sets the ride animation, then seats the rider on the mount's "G_Ren" bone, or on the riding
	/// view root if there is no such bone; this needs a riding view.
	/// </summary>
	public void OnRide(int rideType) {
		if(_mainCreatureView != null) {
			_mainCreatureView.AnimOnRide(rideType);
		}
		Transform t = FindRidingCreatureBone("G_Ren");
		if(t == null) {
			t = mRidingCreatureView.transform;
		}
		// The only case skipped is a seat that is itself active but has an inactive ancestor.
		if(t.gameObject.activeInHierarchy || !t.gameObject.activeSelf) {
			if(t.IsChildOf(transform)) {
				// An inactive seat is switched on and the rider's body parts are hidden; an
				// already active seat shows them.
				if(!t.gameObject.activeSelf) {
					t.gameObject.SetActive(true);
					_mainCreatureView.ShowBodyPart(false);
				} else {
					_mainCreatureView.ShowBodyPart(true);
				}
				_mainCreatureView.transform.parent = t;
				_mainCreatureView.transform.localPosition = Vector3.zero;
				_mainCreatureView.transform.localRotation = Quaternion.identity;
				_mainCreatureView.transform.localScale = Vector3.one;
			}
		} 
	}
	
	/// <summary>
	/// At each level it first tries Transform.Find on the node, then recurses into each child in
	/// order; the first match wins and null means no match.
	/// </summary>
	protected Transform FindBoneRecurvsily(Transform tr, string boneName) {
		Transform bone = tr.Find(boneName);
		if(bone == null) {
			foreach (Transform t in tr) {
				bone = FindBoneRecurvsily(t, boneName);
				if (bone != null) {
					return bone;
				}
			}
		}
		return bone;

	}
	
	/// <summary>
	/// Returns the root when there is no mount or the rider is not seated; otherwise it searches
	/// under the rider's seat, for example index 2 looks for "G_Ren2", and falls back to the seat
	/// itself.
	/// </summary>
	public Transform GetPassengerPos(int index) {
		if(_mainCreatureView == null) return null;
		if(mRidingCreatureView == null ||  _mainCreatureView.transform.parent == transform) return transform;
		Transform t = FindBoneRecurvsily(_mainCreatureView.transform.parent, "G_Ren" + index);
		if(t != null) return t;
		return _mainCreatureView.transform.parent;
	}

	/// <summary>
	/// Reverses OnRide: the rider goes back to the root with an identity transform and its body
	/// parts are shown again.
	/// </summary>
	public void UnRide() {
		if(_mainCreatureView != null) {
			_mainCreatureView.transform.parent = transform;
			_mainCreatureView.transform.localPosition = Vector3.zero;
			_mainCreatureView.transform.localRotation = Quaternion.identity;
			_mainCreatureView.transform.localScale = Vector3.one;
			_mainCreatureView.ShowBodyPart(true);
			_mainCreatureView.AnimUnRide();
		}
	}
	
	public void AnimUpdateMove(float speedV, float speedH) {
		if(_mainCreatureView != null) {
			_mainCreatureView.AnimUpdateMove(speedV, speedH);
		}
	}
	
	public void AnimDie(int type) {
		if(_mainCreatureView != null) {
			_mainCreatureView.AnimDie(type);
		}
	}
	
	public void AnimBeHit(int hitType) {
		if(_mainCreatureView != null) {
			_mainCreatureView.AnimBeHit(hitType);
		}
	}
	
	public void AnimKnockDown() {
		if(_mainCreatureView != null)
		{
			_mainCreatureView.AnimKnockDown();
		}
	}
	
	public void DrawWeapon() {
		if(_mainCreatureView != null) {
			_mainCreatureView.DrawWeapon();
		}
	}
	
	public void HolsterWeapon() {
		if(_mainCreatureView != null) {
			_mainCreatureView.HolsterWeapon();
		}		
	}
    
	public void DrawWing(string id) {
		_mainCreatureView.DrawWing(id);
	}

	public void HolsterWing() {
		_mainCreatureView.HolsterWing();
	}
	
	public void HideWeapEffectPart(string pPart)
	{
		_mainCreatureView.HideWeapEffectPart(pPart);
	}
	
	public void PackUpWeapon() {
		_mainCreatureView.PackUpWeapon();
	}
	
	public void UnPackUpWeapon() {
		_mainCreatureView.UnPackUpWeapon();
	}
	
	public void AnimPlayAction(int id) {
		if(_mainCreatureView != null) {
			_mainCreatureView.AnimPlayAction(id);
		}
	}
	
	public bool IsInAtkAction() {
		if(_mainCreatureView != null) {
			return _mainCreatureView.IsInAtkAction();
		}
		return false;
	}
	
	public float AnimSpeed {
		get { return _mainCreatureView.AnimSpeed; }
		set { _mainCreatureView.AnimSpeed = value; }
	}

	public void AnimTalk() {
		if(_mainCreatureView != null) {
			_mainCreatureView.AnimTalk();
		}
	}
	
	public void AnimReset() {
		if(_mainCreatureView != null) {
			_mainCreatureView.AnimReset();
		}
	}
	
	public void AnimSearch(bool playOrStop) {
		if(_mainCreatureView != null) {
			_mainCreatureView.AnimSearch(playOrStop);
		}
	}
	
	public void AnimCollect(bool playOrStop) {
		if(_mainCreatureView != null) {
			_mainCreatureView.AnimCollect(playOrStop);
		}
	}
	
	public void AnimWakuang(bool playOrStop) {
		if(_mainCreatureView != null) {
			_mainCreatureView.AnimWakuang(playOrStop);
		}
	}
	
	private bool mGiveExp = false;
	
	/// <summary>
	/// mGiveExp holds the latest request so a pending DoGiveExp can tell whether it was stopped in
	/// the meantime.
	/// </summary>
	public void AnimGiveExp(bool playOrStop, bool bGiveExp1) {	
		mGiveExp = playOrStop;
		if(bGiveExp1) {
			if(_mainCreatureView != null) {
				_mainCreatureView.AnimGiveExp(playOrStop, true);
			}
		} else {
			if(playOrStop) {
				float curTime = Time.realtimeSinceStartup;
				// Integer division rounds up to the next multiple of 5 seconds; for example, t =
				// 12.3 gives CeilToInt(16.3) = 17, 17 / 5 * 5 = 15, and a delay of 2.7, while t =
				// 10.0 gives 10 and no delay.
				float nextTriggerTime = Mathf.CeilToInt(curTime + 4) / 5 * 5;
				float delayTime = nextTriggerTime - curTime;
				// Cancelling first keeps only one pending start, however often this is called.
				CancelInvoke("DoGiveExp");
				Invoke("DoGiveExp", delayTime);
			} else {
				if(_mainCreatureView != null) {
					_mainCreatureView.AnimGiveExp(false, false);
				}
			}
		}
	}
	
	/// <summary>
	/// Does nothing if a stop arrived before the scheduled time.
	/// </summary>
	private void DoGiveExp() {
		if(mGiveExp) {
			if(_mainCreatureView != null) {
				_mainCreatureView.AnimGiveExp(true, false);
			}
		}
	}
	
	public void AnimRest() {
		if(_mainCreatureView != null) {
			_mainCreatureView.AnimRest();
		}
	}
	
	public void AnimBaiTang() {
		if(_mainCreatureView != null) {
			_mainCreatureView.AnimBaiTang();
		}
	}
	
	public void AnimJumpDown(bool bReset) {
		if(_mainCreatureView != null) {
			_mainCreatureView.AnimJumpDown(bReset);
		}
	}
	
	public void AnimFallDown() {
		if(_mainCreatureView != null) {
			_mainCreatureView.AnimFallDown();
		}
	}
	
	public void AnimDance() {
		if(_mainCreatureView != null) {
			_mainCreatureView.Dance();
		}
	}
	
	public void AnimIdleActionDo(int type) {
		if(_mainCreatureView != null) {
			_mainCreatureView.IdleActionDo(type);
		}
	}
	
	public void AnimIdleActionUndo() {
		if(_mainCreatureView != null) {
			_mainCreatureView.IdleActionUndo();
		}
	}
	
	public void AnimStopAction(int id) {
		if(_mainCreatureView != null) {
			_mainCreatureView.AnimStopAction(id);
		}
	}

	public void AnimTriggerAction(bool active) {
		if(_mainCreatureView != null) {
			_mainCreatureView.AnimTriggerAction(active);
		}
	}

	public void AnimPlaySkillNotice() {
		if(_mainCreatureView != null) {
			_mainCreatureView.AnimPlaySkillNotice();
		}
	}

	public void AnimPlayActionWithStr(string pStr, int type = 0, int value = 1) {
		if(_mainCreatureView != null)
		{
			_mainCreatureView.AnimPlayActionWithStr(pStr , type , value);
		}
	}
	#endregion
	
	#region IAreaTriggle implementation

	public void EnterArea(int areaId)
	{
		ownerCharacter.OnEnterArea(areaId);
	}
	#endregion
	
	#region flash control
	public void BehitFlashLight() {
		if(flash != null) {
			// Works only when Init was called with bFlash.
			flash.AddFlash(0);
		}
	}
	
	public void SyncFlash(List<int> list)
	{
		if(flash != null) {
			flash.SyncFlash(list);
		}
	}
	
	public void SetWingAlpht(float aValue)
	{
		_mainCreatureView.SetWingAlpha(aValue);
	}
	///<由外部调用，设置颜色的alpha值>
	public void SetAlpha(float alphaValue)
	{
		_mainCreatureView.SetAlpha(alphaValue);
	}
	
	public void SetHideAlpha(bool bHide)
	{
		_mainCreatureView.SetHideAlpha(bHide);
	}
	
	public void SetHideAlphaParam(float nHide)
	{
		_mainCreatureView.SetHideAlphaParam(nHide);
	}
	#endregion
	
	#region BulletTime
	/// <summary>
	/// Makes sure the reset side effects, the time scale and the death movie, run only once per
	/// bullet time.
	/// </summary>
	private bool mInBulletTime = false;
	public IEnumerator PlayBulletTime() {
		SteinSceneCamManager.GetInstance().StartCoroutine("EnableCameraFilter");
		mInBulletTime = true;
		// WaitForSeconds counts scaled time, so 0.3 seconds at timeScale 0.3 lasts about one real
		// second.
		Time.timeScale = 0.3f;
		yield return new WaitForSeconds(0.3f);
		ResetBulletTime();
	}
	
	public void ResetBulletTime() {
		if(mInBulletTime) {
			mInBulletTime = false;
			Time.timeScale = 1;
			// Only a monster owner with an ActorModel and a positive DeadMovieID starts a cinema
			// movie; because Release also calls this, releasing during bullet time still plays it.
			if(ownerCharacter is XBMonsterCharacter && (ownerCharacter as XBMonsterCharacter).ActorModel != null) {
				int movieID = (ownerCharacter as XBMonsterCharacter).ActorModel.DeadMovieID;
				if(movieID > 0) {
					CinemaManager.instance.Execute(movieID, 0);
				}
			} 
		}
	}
	#endregion
	
	/// <summary>
	/// Waits one frame before changing the bip and then each body part; bodyparts must not be null.
	/// </summary>
	public IEnumerator TransformByProto(string bipName, List<CreatureCorporalityElementData> bodyparts)
	{
		yield return 0;
		if(!string.IsNullOrEmpty(bipName)) {
			_mainCreatureView.ChangeBip(bipName);
		}
		foreach (CreatureCorporalityElementData partData in bodyparts) {
			_mainCreatureView.ChangeBodypart(partData, true);
		}
	}

	
	public void Show(CharacterViewData characterView)
	{
		// With the show flag set, the bip and every body part are reapplied from the view data;
		// otherwise only headDummy is looked up again.
		if (ownerCharacter.CharacterModel.ShowCharacterFlag) {
			_mainCreatureView.ChangeBip(characterView.MainBipId.ToString());
			foreach (CreatureCorporalityElementData partData in characterView.MainBodypartMap.Values) {
				_mainCreatureView.ChangeBodypart(partData, true);
			}
		} else {
			headDummy = FindMainCreatureBone("head_dummy");
		}
	}
	
	public void Hide()
	{
		// headDummy is looked up again after the release, and FindMainCreatureBone may give null.
		_mainCreatureView.ReleaseView();
		headDummy = FindMainCreatureBone("head_dummy");
		// The shadow is switched off only if a direct child with this name exists.
		Transform shadow = transform.Find("shadow_projector");
		SettingsData setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
		if(shadow !=null)
		{
			shadow.gameObject.SetActive(false);
		}
		// Notifies flash of the view change after the view is released.
		if(flash != null) {
			flash.ViewChange();
		}
	}
}
