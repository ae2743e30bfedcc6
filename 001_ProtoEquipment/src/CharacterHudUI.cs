/*
 * Screen-overlay UI that keeps a HUD container over scene characters and loot drops. OnStart
 * subscribes to character, loot and name-change events and builds containers for characters
 * already present; later add, remove and update events create, pool away or refresh them.
 * Containers come from one pooled prefab and are stored per character type and id, which the show,
 * hide, rename and position methods use to find them. A debug FPS label is also driven from Update
 * when the local gateway flag is set.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoPartner;
using System;
using Albenor;

public class CharacterHudUI : ASteinUIBase {

	/// <summary>
	/// Full-screen blur overlay; disabled until SetScreenBlur supplies a texture.
	/// </summary>
	private UITexture mScreenBlurTexture;

	/// <summary>
	/// This and the scene dictionary below both map character type, then character id string, to a
	/// container; this one holds screen HUDs and is emptied by Clear, while the scene one is filled
	/// by AddSceneHud.
	/// </summary>
	private Dictionary<int, Dictionary<string, ScreenCharacterHudContainer>> mHudContainerDic = 
		new Dictionary<int, Dictionary<string, ScreenCharacterHudContainer>>(new IntEqualityComparer());

	//场景内Hub
	private Dictionary<int, Dictionary<string, SceneHudContainer>> mSceneHudContainerDic = 
		new Dictionary<int, Dictionary<string, SceneHudContainer>>(new IntEqualityComparer());

	/// <summary>
	/// Loot HUDs are keyed by the LootItem itself, one container per drop.
	/// </summary>
	private Dictionary<LootItem, SceneHudContainer> mLootHudContainerHud = new Dictionary<LootItem, SceneHudContainer>();
	
	/// <summary>
	/// Loaded lazily by the first AddSceneHud or AddLootSceneHud and reused as the pool template.
	/// </summary>
	private GameObject mContainerPrefab;

	/// <summary>
	/// Cache for LoadItemRes: each name is loaded once and later calls return the stored object.
	/// </summary>
	private Dictionary<string, UnityEngine.Object> mItemDic = new Dictionary<string, UnityEngine.Object>();

	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		switch(widget.widgetGo.name)
		{
		case "ScreenBlurTexture":
			mScreenBlurTexture = widget.widgetGo.GetComponent<UITexture> ();
			// A shader is set by name here; the texture stays disabled until SetScreenBlur enables
			// it.
			mScreenBlurTexture.shader = Shader.Find("Unlit/Transparent Colored RenderTexture Opaque");
			mScreenBlurTexture.enabled = false;
			break;
		case "Fps" :
			mFpsLabel = widget.widgetGo.GetComponent<UILabel> ();
			// The FPS label is only kept visible when GATEWAY_LOCAL is set, matching the check in
			// Update.
			if(!ServerInfoHelper.GetInstance().GATEWAY_LOCAL) {
				mFpsLabel.gameObject.SetActive(false);
			}
			break;
		default:
			break;
		}
	}

	//设置模糊贴图，传null时隐藏
	public void SetScreenBlur(RenderTexture pTexture)
	{
		mScreenBlurTexture.mainTexture = pTexture;
		mScreenBlurTexture.enabled = (pTexture != null);
	}

	public override void OnStart (object param = null)
	{
		SteinCharacterManager.GetInstance().OnCharacterAdd += HandleOnCharacterAdd;
		SteinCharacterManager.GetInstance().OnCharacterRemove += HandleOnCharacterRemove;
		SteinCharacterManager.GetInstance().OnCharacterUpdate += HandleOnCharacterUpdate;


		XBSceneLootManager.GetInstance().OnAddLootItem += HandleOnAddLootItem;
		XBSceneLootManager.GetInstance().OnRemoveLootItem += HandleOnRemoveLootItem;
		RoleCharacter.GetInstance().RolePlayer.OnNameChange += HandleOnNameChange;
		// These two are assigned, not added, so they replace any handler previously set on those
		// managers.
		GameMainMarriageManager.GetInstance().OnBabyFightInfoChangeInvoke = HandleOnBabyNameChange;
		GameMain2Manager.GetInstance().OnPetsFightInfoChangeInvoke = HandleOnPetsNameChange;
		// Characters that existed before the subscriptions above get their HUD here; the add event
		// only covers characters added later.
		foreach(Dictionary<string, ASteinCharacterBase> dic in SteinCharacterManager.GetInstance().mTypeToCharacterDic.Values) {
			foreach(ASteinCharacterBase character in dic.Values) {
				AddSceneHud(character);
			}
		}

		RoleCharacter.GetInstance ().RolePlayer.questManager.ShowOrHideNpcCharacterHud += ShowOrHideCharacterHud;
	}


	void HandleOnNameChange (string str)
	{
		foreach(Dictionary<string, ASteinCharacterBase> dic in SteinCharacterManager.GetInstance().mTypeToCharacterDic.Values) {
			foreach(ASteinCharacterBase character in dic.Values) {
				if(character.CharacterType == (int)XBActorType.Role) {
					// The indexer assumes the role's container is registered; AddSceneHud creates
					// it for Role characters.
					HudName hudname = mSceneHudContainerDic[(int)XBActorType.Role][character.CharacterId].GetHunName();
					hudname.nameLable.text = str;
					if(hudname.gradeSprite) {
						// The grade sprite is re-anchored from the label's new width, so it moves
						// with the length of the name.
						hudname.gradeSprite.SetAnchor(hudname.nameLable.gameObject,-120,-10,-hudname.nameLable.width,10);
						hudname.gradeSprite.MakePixelPerfect();
					}
					if(hudname.mTransitLabel) {
						hudname.mTransitLabel.ResetAndUpdateAnchors();
					}
					// The baby's label includes the owner's name, so it is rebuilt whenever the
					// role is renamed.
					if(RoleCharacter.GetInstance().PlayerModel.BabyInfo != null) {
						HandleOnBabyNameChange(RoleCharacter.GetInstance().RolePlayer.RoleId,
						                       RoleCharacter.GetInstance().PlayerModel.BabyInfo.name,
						                       RoleCharacter.GetInstance().PlayerModel.BabyInfo.level);
					}
				}
			}
		}
	}
	
	void HandleOnFellowNameChange (int roleID, int partnerID, int level)
	{
		if(mSceneHudContainerDic.ContainsKey((int)XBActorType.Fellow)) {

			// Fellow containers are keyed by role and partner id, for example role 7 and partner 3
			// give "7_3".
			string str = string.Format("{0}_{1}",roleID,partnerID);
			if (mSceneHudContainerDic [(int)XBActorType.Fellow].ContainsKey (str)) {
				HudName hudname = mSceneHudContainerDic[(int)XBActorType.Fellow][str].GetHunName();
				ASteinCharacterBase player = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, roleID.ToString());
				if(player != null && hudname != null && player.CharacterModel != null) {
					PartnerBaseItem model = FellowManager.GetInst().GetFellow(partnerID);
					// The label is built from language entry 73034 with owner name, partner name,
					// level and two colors taken from partner quality and fellow level.
					hudname.nameLable.text = string.Format(ManualLangCommon.GetString(73034, false), player.CharacterModel.Name, model.partnerName, level.ToString(), CommonTools.GetColorByQuality(model.quality), CommonTools.GetColorByFellowLevel(level));
				}
			}
		}
	}

	void HandleOnBabyNameChange (string roleID, string name, int level)
	{
		// Baby containers are keyed by the owner's role id alone; pet containers share the Baby
		// type but use roleID_instanceid keys, as below.
		if(mSceneHudContainerDic.ContainsKey((int)XBActorType.Baby) && mSceneHudContainerDic[(int)XBActorType.Baby].ContainsKey(roleID)) {
			HudName hudname = mSceneHudContainerDic[(int)XBActorType.Baby][roleID].GetHunName();
			ASteinCharacterBase player = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, roleID);
			if(player != null && hudname != null && player.CharacterModel != null) {
				// The first format argument is always empty; the others are owner name, baby name
				// and level.
				hudname.nameLable.text = string.Format(ManualLangCommon.GetString(63947, false),string.Empty,player.CharacterModel.Name,name,level.ToString());
			}
		}
	}

	void HandleOnPetsNameChange (string roleID, string name,string instanceid, int level)
	{
		if(mSceneHudContainerDic.ContainsKey((int)XBActorType.Baby)) {
			string str = string.Format("{0}_{1}",roleID,instanceid);
			if( mSceneHudContainerDic[(int)XBActorType.Baby].ContainsKey(str))
			{
				HudName hudname = mSceneHudContainerDic[(int)XBActorType.Baby][str].GetHunName();
				ASteinCharacterBase player = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, roleID);
				if(player != null && hudname != null && player.CharacterModel != null) {
					hudname.nameLable.text = string.Format(ManualLangCommon.GetString(63947, false),string.Empty,player.CharacterModel.Name,name,level.ToString());
				}
			}

		}
	}

	public override void OnOpenBegin ()
	{
		
	}

	public override void OnStop (object param = null)
	{
		// Unhooks the character, loot and name events subscribed in OnStart, then clears the
		// screen HUDs.
		SteinCharacterManager.GetInstance().OnCharacterAdd -= HandleOnCharacterAdd;
		SteinCharacterManager.GetInstance().OnCharacterRemove -= HandleOnCharacterRemove;
		SteinCharacterManager.GetInstance().OnCharacterUpdate -= HandleOnCharacterUpdate;
		XBSceneLootManager.GetInstance().OnAddLootItem -= HandleOnAddLootItem;
		XBSceneLootManager.GetInstance().OnRemoveLootItem -= HandleOnRemoveLootItem;
		RoleCharacter.GetInstance().RolePlayer.OnNameChange -= HandleOnNameChange;
		XBCharacterManager.GetInstance().OnFellowLevelInvoke = null;
		GameMainMarriageManager.GetInstance().OnBabyFightInfoChangeInvoke = null;
		Clear();
   	}

	public override void OnUIDestroy ()
	{
		// The popup text pool is emptied before the base class destroys the UI.
		AttChangeTextPopup.ClearTextItemPool();
		base.OnUIDestroy ();
	}

	public override string DefaultLayer {
		get {
			return XBModuleDefine.LAYER_MAIN;
		}
	}

	public override string Displayer {
		get {
			return XBModuleDefine.DISPLAYER_SCENE_OVERLAY;
		}
	}

	private void HandleOnCharacterAdd (ASteinCharacterBase character)
	{
		AddSceneHud(character);
	}
		
	private void HandleOnCharacterRemove (ASteinCharacterBase character)
	{
		RemoveSceneHud(character);
	}

	private void HandleOnRemoveLootItem (LootItem loot)
	{
		// No loot HUDs are added or removed while the scene type is StartGameInst.
		if (SteinSceneManager.GetInstance().sceneType != SceneType.StartGameInst) {
			RemoveLootSceneHud (loot);
		}
	}
	
	private void HandleOnAddLootItem (LootItem loot)
	{
		if (SteinSceneManager.GetInstance().sceneType != SceneType.StartGameInst) {
			AddLootSceneHud (loot);
		}
	}

	//删除Screen Hud
	public void RemoveScreenHud(ASteinCharacterBase character) {
		try {
			// A missing type or id throws KeyNotFoundException, which the catch logs instead of
			// propagating.
			ScreenCharacterHudContainer hudContainer = mHudContainerDic[character.CharacterType][character.CharacterId];
			// Release runs before the dictionary entry is removed and the GameObject goes back to
			// the pool.
			hudContainer.Release();

			mHudContainerDic[character.CharacterType].Remove(character.CharacterId);
			ObjectPoolManager.DestroyPooled(hudContainer.gameObject);
		} catch (Exception e) {
			Debug.LogError(e.ToString());
		}
	}

	//添加
	public void AddSceneHud(ASteinCharacterBase character) {
		if(character.CharacterType == (int)XBActorType.Gather) {
			XBGather gather = (character.CharacterModel as XBGather);
			if(!gather.CanBeSelected) {//场景中野外采集的东西不显示HUD
				return;
			}
		}
		// Fellow characters return here, before any pooled object is created.
		if(character.CharacterType == (int)XBActorType.Fellow) {
			return;
		}
		if(mContainerPrefab == null) {
			mContainerPrefab = LoadObject("HudContainer") as GameObject;
		}

		// Every scene HUD starts from the same pooled prefab; the component added below decides
		// its behavior.
		GameObject go = ObjectPoolManager.CreatePooled (this.mContainerPrefab, Vector3.zero, Quaternion.identity);
		go.transform.parent = this.transform;
		// Scale is reset to one after re-parenting under this UI's transform.
		go.transform.localScale = Vector3.one;
		SceneHudContainer container = null;
		// Player, Robot, Chest and Pets share PlayerSceneHudContainer; monsters pick the boss or
		// normal container from IsBoss.
		switch ((XBActorType)character.CharacterType) {
			case XBActorType.Role:
				container = SteinGeneralUtils.EnsureComponent<RoleSceneHudContainer>(go);
				break;
			case XBActorType.Player:
			case XBActorType.Robot:
				container = SteinGeneralUtils.EnsureComponent<PlayerSceneHudContainer>(go);
				break;
			case XBActorType.Fellow:
				container = SteinGeneralUtils.EnsureComponent<FellowSceneHudContainer>(go);
				break;
			case XBActorType.Baby:
				container = SteinGeneralUtils.EnsureComponent<BabySceneHudContainer>(go);
				break;
			case XBActorType.Chest:
				container = SteinGeneralUtils.EnsureComponent<PlayerSceneHudContainer>(go);
				break;
			case XBActorType.Pets:
				container = SteinGeneralUtils.EnsureComponent<PlayerSceneHudContainer>(go);
				break;
			case XBActorType.Monster:
				if((character.CharacterModel as XBMonster).IsBoss) {
					container = SteinGeneralUtils.EnsureComponent<MonsterBossSceneHudContainer>(go);
				} else {
					container = SteinGeneralUtils.EnsureComponent<MonsterSceneHudContainer>(go);
				}
				break;
			case XBActorType.Npc:
				container = SteinGeneralUtils.EnsureComponent<NPCSceneHudContainer>(go);
				break;
			case XBActorType.Gather:
				XBGather gather = (character.CharacterModel as XBGather);
				if(gather.CanBeSelected) {//采集的东西备选状态隐藏
					container = SteinGeneralUtils.EnsureComponent<FellowSceneHudContainer>(go);
				} else {
					return;
				}
				break;
			case XBActorType.SkillSprite:
				// Skill sprites get no HUD: the just-created object is returned to the pool at
				// once.
				ObjectPoolManager.DestroyPooled(go);
				return;
			default:
				Debug.LogError("Unhandled player type [" + character.CharacterType + "]");
				break;
		}
		container.SetRootUI(this);
		container.Setup(character);

		if(!mSceneHudContainerDic.ContainsKey(character.CharacterType)) {
			mSceneHudContainerDic.Add(character.CharacterType, new Dictionary<string, SceneHudContainer>());
		}
		// Dictionary.Add throws if this type and id are already registered, so callers such as
		// AddSceneHudByType check first.
		mSceneHudContainerDic[character.CharacterType].Add(character.CharacterId, container);
	}

	public void RemoveSceneHudByType(int characterType) {
		try {
			if(!mSceneHudContainerDic.ContainsKey(characterType)) {
				return;
			}
			// Only characters the manager still lists for this type are removed; entries whose
			// character is gone stay in the dictionary.
			List<ASteinCharacterBase> list = SteinCharacterManager.GetInstance().FindCharacterListByType(characterType);
			if(list.Count > 0) {
				for(int i = 0; i < list.Count; i++) {
					// Selectable gather HUDs are kept, so a type-wide removal of Gather leaves
					// them visible.
					if(characterType == (int)XBActorType.Gather) {
						XBGather gather = (list[i].CharacterModel as XBGather);
						if(gather.CanBeSelected) {
							continue;	
						}
					}
					if(mSceneHudContainerDic[characterType].ContainsKey(list[i].CharacterId)) {
						SceneHudContainer container = mSceneHudContainerDic[characterType][list[i].CharacterId];
						// Each removal releases the container, pools its GameObject and drops the
						// entry.
						container.Release();
						ObjectPoolManager.DestroyPooled(container.gameObject);
						mSceneHudContainerDic[characterType].Remove(list[i].CharacterId);
					}
				}
			}

		} catch (Exception e) {
			Debug.LogError(e.ToString());
		}
	}
	
	public void AddSceneHudByType(int characterType) {
		try {
			List<ASteinCharacterBase> list = SteinCharacterManager.GetInstance().FindCharacterListByType(characterType);
			if(list.Count > 0) {
				for(int i = 0; i < list.Count; i++) {
					// Only characters without a registered container are added, so calling this
					// after RemoveSceneHudByType rebuilds the removed HUDs without duplicate-key
					// errors.
					if(!mSceneHudContainerDic.ContainsKey(list[i].CharacterType) || 
					   !mSceneHudContainerDic[list[i].CharacterType].ContainsKey(list[i].CharacterId)) {
						AddSceneHud(list[i]);
					}
				}
			}
		} catch (Exception e) {
			Debug.LogError(e.ToString());
		}
	}
	
	
	//删除Scene Hud
	public void RemoveSceneHud(ASteinCharacterBase character) {
		try {
			if(!mSceneHudContainerDic.ContainsKey(character.CharacterType)) {
				return;
			}
			if(mSceneHudContainerDic.ContainsKey(character.CharacterType) && 
			   mSceneHudContainerDic[character.CharacterType].ContainsKey(character.CharacterId))
			{
				// Same release, pool and remove steps as RemoveScreenHud, but for scene
				// containers.
				SceneHudContainer container = mSceneHudContainerDic[character.CharacterType][character.CharacterId];
				container.Release();
				mSceneHudContainerDic[character.CharacterType].Remove(character.CharacterId);
				ObjectPoolManager.DestroyPooled(container.gameObject);
			}
		} catch (Exception e) {
			Debug.LogError(e.ToString());
		}
	}

	public void HandleOnCharacterUpdate(ASteinCharacterBase character) {
		if(!mSceneHudContainerDic.ContainsKey(character.CharacterType)) {
			return;
		}
		if(!mSceneHudContainerDic[character.CharacterType].ContainsKey(character.CharacterId)) {
			return;
		}
		SceneHudContainer container = mSceneHudContainerDic[character.CharacterType][character.CharacterId];
		// Only the name and quest flag items are refreshed on a character update.
		container.UpdateItem("name", character);
		container.UpdateItem("questFlag", character);
	}

	//显示隐藏对应的头顶信息
	public void ShowOrHideCharacterHud(ASteinCharacterBase character, bool isShow) {
		// Hooked to the quest manager in OnStart; characters without a registered container are
		// ignored.
		if(!mSceneHudContainerDic.ContainsKey(character.CharacterType))
		{
			return;
		}
		if(!mSceneHudContainerDic[character.CharacterType].ContainsKey(character.CharacterId))
		{
			return;
		}
		SceneHudContainer container = mSceneHudContainerDic[character.CharacterType][character.CharacterId];
		container.ShowOrHideItem(isShow);
	}

	public void ShowOrHideHud(bool isShow) {
		foreach(Dictionary<string, SceneHudContainer> dic in mSceneHudContainerDic.Values) {
			if(dic != null) {
				foreach(SceneHudContainer container in dic.Values) {
					// hudRootTransform is toggled as well when set, alongside the container's own
					// GameObject.
					container.gameObject.SetActive(isShow);
					if (container.hudRootTransform != null )
					{
						container.hudRootTransform.gameObject.SetActive(isShow);
					}
				}
			}
		}
	}

	public void ShowOrHideHudByType(int type,bool isShow) {
		if(!mSceneHudContainerDic.ContainsKey(type)) {
			return ;
		}
		foreach(string id in mSceneHudContainerDic[type].Keys) {
			if(id.Equals(RoleCharacter.GetInstance().RolePlayer.RoleId.ToString())) {//玩家的不关
				continue;
			}
			SceneHudContainer container = mSceneHudContainerDic[type][id];
			container.gameObject.SetActive(isShow);
			if (container.hudRootTransform != null )
			{
				container.hudRootTransform.gameObject.SetActive(isShow);
			}
		}
	}

	public bool GetCharacterHudPos(ASteinCharacterBase character, out Vector3 pos) {
		// pos stays Vector3.zero on every false return.
		pos = Vector3.zero;
		if(character == null || character.CharacterModel == null) {
			return false;
		}
		if(!mSceneHudContainerDic.ContainsKey(character.CharacterType)) {
			return false;
		}

		if(!mSceneHudContainerDic[character.CharacterType].ContainsKey(character.CharacterId)) {
			return false;
		}

		SceneHudContainer hudContainer = mSceneHudContainerDic[character.CharacterType][character.CharacterId];
		if(hudContainer != null) {
			// Any exception while reading the root position, such as a missing hudRootTransform,
			// becomes a false result.
			try {
				pos = hudContainer.hudRootTransform.position;
			} catch (Exception) {
				return false;
			}

			return true;
		}
		return false;
	}

	public void ShowNpcHud(ASteinCharacterBase character, bool show) {
		if(!mSceneHudContainerDic.ContainsKey(character.CharacterType)) {
			return;
		}
		if(!mSceneHudContainerDic[character.CharacterType].ContainsKey(character.CharacterId)) {
			return;
		}
		SceneHudContainer hudContainer = mSceneHudContainerDic[character.CharacterType][character.CharacterId];

		// The container stays registered either way; hiding only releases it, and showing runs
		// Setup again on the same object.
		if(show) {
			hudContainer.Setup(character);
		} else {
			hudContainer.Release();
		}
	}

	public void AddLootSceneHud(LootItem loot) {
		if(mContainerPrefab == null) {
			mContainerPrefab = LoadObject("HudContainer") as GameObject;
		}

		GameObject go = ObjectPoolManager.CreatePooled (this.mContainerPrefab, Vector3.zero, Quaternion.identity);
		go.transform.parent = this.transform;
		go.transform.localScale = Vector3.one;
		SceneHudContainer container = SteinGeneralUtils.EnsureComponent<LootSceneHudContainer>(go);
		container.SetRootUI(this);
		container.Setup(loot);

		// Adding the same LootItem twice throws from Dictionary.Add.
		mLootHudContainerHud.Add(loot, container);

	}
	
	public void RemoveLootSceneHud(LootItem loot) {
		try {
			// A loot without a HUD throws KeyNotFoundException here, which the catch logs.
			SceneHudContainer hudContainer = mLootHudContainerHud[loot];
			hudContainer.Release();
			mLootHudContainerHud.Remove(loot);
			ObjectPoolManager.DestroyPooled(hudContainer.gameObject);
		} catch (Exception e) {
			Debug.LogError(e.ToString());
		}
	}

	public void Clear() {
		// Only screen HUD containers are released and pooled here; scene and loot containers are
		// left in place.
		foreach(Dictionary<string, ScreenCharacterHudContainer> dic in mHudContainerDic.Values) {
			foreach(ScreenCharacterHudContainer container in dic.Values) {
				container.Release();
				ObjectPoolManager.DestroyPooled(container.gameObject);
			}
			dic.Clear();
		}
		mHudContainerDic.Clear();
	}

	public UnityEngine.Object LoadItemRes(string name) {
		// A name is loaded once; its result, even null, is stored and returned on later calls.
		if(!mItemDic.ContainsKey(name)) {
			mItemDic.Add(name, LoadObject(name));
		}
		return mItemDic[name];
	}

	public void SetScreenPlayerName(int roleId, string roleName,int pType ) {
		if(mSceneHudContainerDic[pType].ContainsKey (roleId.ToString ())) {
			ASteinCharacterBase _player = XBCharacterManager.GetInstance ().mInternalManager.FindCharacter (pType, roleId.ToString());
			if(!mSceneHudContainerDic.ContainsKey(pType)) {
				return;
			}

			if(!mSceneHudContainerDic[pType].ContainsKey(roleId.ToString())) {
				return;
			}

			SceneHudContainer hudContainer = mSceneHudContainerDic[pType][roleId.ToString()];
			if(hudContainer == null) {
				return;
			}
			HudName hudname = hudContainer.GetHunName();

			if(hudname == null) {
				return;
			}
			if (_player is XBActorCharacter) {
				// Actor characters get a color tag from GetNameColor in front of the name; other
				// characters show the plain name.
				hudname.nameLable.text = GetNameColor ((_player as XBActorCharacter).ActorModel) +roleName;
			} else {
				hudname.nameLable.text = roleName;
			}
			if(hudname.gradeSprite) {
				hudname.gradeSprite.SetAnchor(hudname.nameLable.gameObject,-120,-10,-hudname.nameLable.width,10);
				hudname.gradeSprite.MakePixelPerfect();
			}
			// The character model's name is updated too, not only the label.
			_player.CharacterModel.SetName (roleName);
			if(pType == (int)XBActorType.Player) {
				
				XBPlayerCharacter player = _player as XBPlayerCharacter;
				if(player != null && player.PlayerModel.BabyInfo != null) {
					HandleOnBabyNameChange(roleId.ToString(), player.PlayerModel.BabyInfo.name, player.PlayerModel.BabyInfo.level);
				}
			}
		}
	}

	private string GetNameColor(XBActor actor)
	{
		string color = ColorUtils.GetColorStr (ColorUtils.ITEM_NAME_WHITE);
		// Type 0 and any unlisted value give white; 1 to 4 pick named ColorUtils colors, and 20 to
		// 23 use literal color tags.
		switch(actor.characterData.hudNameColorType)
		{
		case 0:
			break;
		case 1:
			color = ColorUtils.GetColorStr (ColorUtils.ITEM_NAME_GOLD);
			break;
		case 2:
			color = ColorUtils.GetColorStr (ColorUtils.ITEM_NAME_RED);
			break;
		case 3:
			color = ColorUtils.GetColorStr (ColorUtils.ITEM_NAME_BLUE);
			break;
		case 4:
			color = ColorUtils.GetColorStr (ColorUtils.ITEM_NAME_GREEN);
			break;
		case 20:
			color = "[ff9999]";
			break;
		case 21:
			color = "[ff6699]";
			break;
		case 22:
			color = "[ff3200]";
			break;
		case 23:
			color = "[cd0000]";
			break;
		default:
			color = ColorUtils.GetColorStr (ColorUtils.ITEM_NAME_WHITE);
			break;
		}
		return color;
	}

	public override void OnCloseComplete() {
		base.OnCloseComplete ();
	}

	/////////////////////////////////////////////fps//////////////////////////////////////////////////////
	private UILabel mFpsLabel;  
	/// <summary>
	/// FPS sampling state: accum sums per-frame rates over one interval and frames counts them.
	/// </summary>
	private float accum = 0.0f;  
	private float frames = 0;  
	/// <summary>
	/// timeleft starts at zero, so the first update already writes the label.
	/// </summary>
	private float timeleft;  
	private float updateInterval = 0.5f; 
	void Update()  
	{
		// Sampling only runs with the local gateway flag and a bound label, matching the label
		// hidden in OnPostWidgetAssemble.
		if (ServerInfoHelper.GetInstance().GATEWAY_LOCAL && mFpsLabel != null) {
			UpdateFps ();
		}
	}
	private void UpdateFps() {
		timeleft -= Time.deltaTime;
		// Each frame adds timeScale/deltaTime; 30 frames at deltaTime 1/60 with timeScale 1 add up
		// to 1800, which divided by 30 shows "60.00".
		accum += Time.timeScale/Time.deltaTime;
		++frames;

		if( timeleft <= 0.0 ) {  
			mFpsLabel.text = ""+(accum / frames).ToString("f2");
			// After display the interval restarts at 0.5 seconds and both sums are reset.
			timeleft = updateInterval;  
			accum = 0.0f;  
			frames = 0;
		} 
	}
}

//screen Player
public class PlayerHudContainer : ScreenCharacterHudContainer {

    /// <summary>
    /// Adds nothing over ScreenCharacterHudContainer; setup is entirely the base class's.
    /// </summary>
    public override void Setup(IHUDOwner character) {
        base.Setup(character);
    }
}

//screen Role
public class RoleHudContainer : ScreenCharacterHudContainer {

    /// <summary>
    /// Same as PlayerHudContainer: setup is left to the base class.
    /// </summary>
    public override void Setup(IHUDOwner character) {
        base.Setup(character);
    }
}
