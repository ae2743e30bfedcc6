/*
 * Keeps the client's scene characters in step with game-server messages and queues new characters
 * so they are built a few at a time. The lazily created singleton hooks OnMessageReceived to the
 * connector and registers with the divided updater in Startup. Spawn data waits in two linked-list
 * queues, one for sprites and one for NPCs, each paired with a dictionary keyed by role id.
 * FrameUpdate pops at most one entry from each queue per frame and turns it into a model, sets it
 * up, wraps it in a factory-made character and registers it with mInternalManager. Move, stop,
 * death, attribute, relation, partner and pet messages find live characters by type and id string;
 * when none exists they update the queued view data or ask the server for the data. The class also
 * holds the scene's organ objects and the template ids of quest gathers.
 */
using System;
using System.Collections.Generic;
using Albenor;
using Albenor.Commons;
using Albenor.Commons.Network;
using ProtoAttri;
using ProtoCommon;
using ProtoMap;
using ProtoNPC;
using ProtoQuest;
using ProtoSkill;
using UnityEngine;
using ProtoPlayer;
using ProtoRole;
using ProtoImmortal;
using ProtoPartner;
using ProtoOrgan;

public sealed class XBCharacterManager : IUpdateListener
{
	static XBCharacterManager _instance;
	
	private XBCharacterManager()
	{
	}
	
	/// <summary>
	/// Builds the instance on the first call and returns that same object afterwards; the private
	/// constructor leaves this as the only way to get one.
	/// </summary>
	public static XBCharacterManager GetInstance()
	{
		if (_instance == null)
		{
			_instance = new XBCharacterManager();
		}
		return _instance;
	}
	
	/// <summary>
	/// Set by Startup and nulled by Terminate; almost every lookup and Add goes through it, so
	/// those calls need Startup to have run first.
	/// </summary>
	public SteinCharacterManager mInternalManager = null;
	
	/// <summary>
	/// Pending NPC spawns in creation order; UpdateWaitingList takes from the front, and
	/// SortNpcToWaitingList reorders them nearest-first.
	/// </summary>
	private LinkedList<NpcSpriteViewDataItem> mNpcWaitingList = new LinkedList<NpcSpriteViewDataItem>();
	public delegate void PlayerViewChangeHander(C0224_UpdateSpriteOutwardNotifyMessage notify);
	/// <summary>
	/// Indexes the same NPC items as mNpcWaitingList by roleId, so RemoveNpcFromWaiting can find a
	/// node without scanning; Add, Remove and Pop update both together.
	/// </summary>
	private Dictionary<int, NpcSpriteViewDataItem> mWaitingNpcRefDic = new Dictionary<int, NpcSpriteViewDataItem>(new IntEqualityComparer());
	/// <summary>
	/// Keyed by sprite template id rather than role id, and not touched when an NPC is popped, so
	/// it still answers lookups after the NPC is created; only SceneResetSprite clears it, not
	/// ClearWaitingList.
	/// </summary>
	private Dictionary<string, NpcSpriteViewDataItem> curSceneNpcDic = new Dictionary<string, NpcSpriteViewDataItem>();
	
	private LinkedList<SpriteViewDataItem> mSpriteWaitingList = new LinkedList<SpriteViewDataItem>();
	/// <summary>
	/// Role-id index over mSpriteWaitingList, kept in step with it by the add, remove and pop
	/// methods.
	/// </summary>
	private Dictionary<int, SpriteViewDataItem> mWaitingSpriteRefDic = new Dictionary<int, SpriteViewDataItem>(new IntEqualityComparer());
	
	/// <summary>
	/// A single sorter reused for every sprite-queue sort; the NPC sort creates a new one each
	/// time.
	/// </summary>
	private LinkListNodeSort<SpriteViewDataItem> lsort = new LinkListNodeSort<SpriteViewDataItem>();
	
	/// <summary>
	/// Scratch list that each FindNpcBySpriteId or gather search clears and refills, so its
	/// contents only hold until the next such call.
	/// </summary>
	private List<XBActorCharacter> npcs;
	public SteinType3IntDele OnFellowLevelInvoke;
	/// <summary>
	/// Template ids whose gathers are made selectable with an effect when spawned; set to null once
	/// its last id is removed.
	/// </summary>
	public List<string> gatherList;
	public SteinSimpleDele OnShowEquipMentChange;
	public PlayerViewChangeHander OnPlayerViewChange;
	/// <summary>
	/// Set by Pause and cleared by Resume; it only stops queue draining, while map buffs keep
	/// updating.
	/// </summary>
	private bool _isPause;
	
	/// <summary>
	/// Organ components made by RefreshSceneOrgan and released by ClearSceneOrgan.
	/// </summary>
	List<XBOrganCharacter> mOrganList = new List<XBOrganCharacter>();
	public SteinTypeValueDele OnOrganItemCompleteInvoke;
	
	/// <summary>
	/// Subscribes to messages, starts the internal manager, caches it and then registers for frame
	/// updates; Terminate undoes these steps in reverse order.
	/// </summary>
	public void Startup()
	{
		GameServerHelper.GetInstance().Connector.MessageReceived += OnMessageReceived;
		
		SteinCharacterManager.GetInstance().Startup();
		mInternalManager = SteinCharacterManager.GetInstance();
		SDevidedUpdater.AddUpdateListener(this);
	}
	
	public void Terminate()
	{
		SDevidedUpdater.RemoveUpdateListener(this);
		mInternalManager = null;
		
		SteinCharacterManager.GetInstance().Terminate();
		
		GameServerHelper.GetInstance().Connector.MessageReceived -= OnMessageReceived;
	}
	
	/// <summary>
	/// Creating at most one sprite and one NPC per frame spreads character creation over several
	/// frames. Draining stops while a cinema is playing, except in the StartGameInst scene type,
	/// and map buffs update whatever the pause state.
	/// </summary>
	public void FrameUpdate(float deltaTime)
	{
		if (!_isPause)
		{
			if (!CinemaManager.instance.IsPlaying() || SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst)
			{
				UpdateWaitingList();
			}
		}
		
		MapBuffManager.GetInstance().UpdateMapBuff(deltaTime);
	}
	
	public void OnMessageReceived(IConnector connector, Notification notification)
	{
		// An exception from GetData or from a handler jumps straight to the empty catch, so
		// MarkUsed is skipped for that notification and nothing is logged.
		try
		{
			// Starts true so every listed case counts as handled without setting it; only the
			// default case clears it.
			bool processed = true;
			// Command ids arrive negated, so the id is flipped before matching the positive
			// message numbers. Ids not listed here leave processed false and the notification
			// is not marked used.
			switch (-notification.CommandId)
			{
				case 200:
					{
						var msg = notification.GetData<C0200_WalkSynchMoveRespMessage>();
						ProcessSyncMoveRespMessage(msg);
						break;
					}
				case 213:
					{
						var msg = notification.GetData<C0213_WalkSynchStopRespMessage>();
						ProcessSyncStopRespMessage(msg);
						break;
					}
				case 223:
					{
						var msg = notification.GetData<C0223_ExternalMoveSyncRespMessage>();
						ProcessExternalMove(msg);
						break;
					}
				case 400:
					{
						var msg = notification.GetData<C0400_AttriChangeRespMessage>();
						ProcessAttChangeResp(msg);
						break;
					}
				case 301:
					{
						var msg = notification.GetData<C0301_SkillApplyEffectShowRespMessage>();
						ProcessSkillResult(msg);
						break;
					}
				case 601:
					{
						var msg = notification.GetData<C0601_DeathNotifyMessage>();
						ProcessDeathNotify(msg);
						break;
					}
				case 602:
					{
						var msg = notification.GetData<C0602_PlayerDeathNotifyMessage>();
						ProcessRoleDeathNotify(msg);
						break;
					}
				case 603:
					{
						var msg = notification.GetData<C0603_RoleChangeBodyPartRespMessage>();
						ProcessRoleChangeOutlet(msg);
						
						break;
					}
				case 604:
					{
						var msg = notification.GetData<C0604_RoleForbidNotifyMessage>();
						ProcessRoleForbidNotify(msg);
						break;
					}
				case 211:
					{
						var r = notification.GetData<C0211_NpcWalkSynchRespMessage>();
						ProcessNpcMoveSyncMessage(r);
						break;
					}
				case 219:
					{
						var r = notification.GetData<C0219_NpcWalkStopRespMessage>();
						ProcessNpcMoveStopMessage(r);
						break;
					}
				case 233:
					{
						var r = notification.GetData<C0233_SpritePathFindTypeNotifyMessage>();
						ProcessPathTypeChange(r);
						break;
					}
				case 309:
					{
						var r = notification.GetData<C0309_SkillInterruptRespMessage>();
						ProcessSkillInterruptMessage(r);
						break;
					}
				case 402:
					{
						var r = notification.GetData<C0402_NpcDeadNotifyMessage>();
						ProcessSpriteDeathMsg(r);
						break;
					}
				case 404:
					{
						var r = notification.GetData<C0404_SpriteRelationNotifyMessage>();
						ProcessSpriteRelationNotifyMessage(r);
						break;
					}
				case 738:
					{
						var msg = notification.GetData<C0738_PartnerBattleNotifyMessage>();
						ProcessPartnerBattleNotify(msg);
					}
					break;
				case 739: // pet upgrade
					{
						var msg = notification.GetData<C0739_PartnerDataNotifyMessage>();
						ProcessPartnerLevelNotify(msg);
					}
					break;
				case 740:
					{
						var msg = notification.GetData<C0740_PartnerGuideRespMessage>();
						ProcessPartnerGuide(msg);
					}
					break;
				case 1372:
					{
						var msg = notification.GetData<C1372_ImmortalBattleNotifyMessage>();
						ProcessImmortalBattle(msg);
					}
					break;
				default:
					{
						processed = false;
						break;
					}
			}
			
			if (processed)
			{
				notification.MarkUsed();
			}
		}
		catch(Exception)
		{
		}
	}
	
	/// <summary>
	/// Searches only queued sprites that are not built yet. A non-numeric id such as "abc" fails
	/// TryParse and returns null; "42" returns the queued item with roleId 42, if there is one.
	/// </summary>
	public SpriteViewDataItem FindPlayerInfoBySpriteId(string id)
	{
		int intId = 0;
		if (int.TryParse(id, out intId))
		{
			if (mWaitingSpriteRefDic.ContainsKey(intId))
			{
				return mWaitingSpriteRefDic[intId];
			}
		}
		
		return null;
	}

	/// <summary>
	/// Looks up by template id in curSceneNpcDic, so it finds an NPC announced for this scene
	/// whether or not it has been created yet.
	/// </summary>
	public NpcSpriteViewDataItem FindNpcInfoBySpriteId(string id)
	{
		if (curSceneNpcDic.ContainsKey(id))
		{
			return curSceneNpcDic[id];
		}
		
		return null;
	}
	
	/// <summary>
	/// Matches on the sprite template id, not the role id, and returns the first match in the
	/// manager's list order for the given type.
	/// </summary>
	public XBActorCharacter FindNpcBySpriteId(string id,XBActorType type = XBActorType.Npc)
	{
		if (this.npcs == null)
		{
			this.npcs = new List<XBActorCharacter>();
		}
		GetInstance().FindCharacterListByType(type,this.npcs);
		XBActorCharacter o;
		int mNpcListCount = this.npcs.Count;
		for (int i = 0; i < mNpcListCount; i++)
		{
			o = this.npcs[i];
			var _id = o.ActorModel.getSpriteTempleteId;
			if (_id.Equals(id))
			{
				return o;
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Returns the first actor of the type and relation whose horizontal distance is within radius.
	/// This is not necessarily the nearest. Example: pos (0,5,0) and an actor at (3,0,4) give a
	/// distance of 5 once y is zeroed, so a radius of 5 matches.
	/// </summary>
	public XBActorCharacter FindNpcBySpriteId(Vector3 pos, int radius,XBActorType type = XBActorType.Npc, ACTOR_RELATION relation = ACTOR_RELATION.ACTOR_RELATION_ENEMY)
	{
		if (this.npcs == null)
		{
			this.npcs = new List<XBActorCharacter>();
		}
		GetInstance().FindCharacterListByType(type, this.npcs);
		XBActorCharacter o;
		int mNpcListCount = this.npcs.Count;
		for (int i = 0; i < mNpcListCount; i++)
		{
			o = this.npcs[i];
			
			if (o.Relation != relation)
			{
				continue;
			}
			
			var _p = pos - o.GetTransform.position;
			_p.y = 0;
			
			if (_p.magnitude <= radius)
			{
				return o;
			}
			
		
		}
		return null;
	}
	
	/// <summary>
	/// A gather matches only when its template id is equal and its XBGather spriteType is above
	/// zero.
	/// </summary>
	public XBActorCharacter FindFindLifeSkillGatherBySpriteId(string id)
	{
		if (this.npcs == null)
		{
			this.npcs = new List<XBActorCharacter>();
		}
		GetInstance().FindCharacterListByType(XBActorType.Gather, this.npcs);
		XBActorCharacter o;
		for (int i = 0; i < npcs.Count; i++)
		{
			o = this.npcs[i];
			string _id = o.ActorModel.getSpriteTempleteId;
			if (_id.Equals(id) && (o.ActorModel as XBGather).spriteType > 0)
			{
				return o;
			}
		}
		return null;
	}
	
	/// <summary>
	/// Returns null when no character has that type and id, or when the one found is not an
	/// XBActorCharacter.
	/// </summary>
	public XBActorCharacter FindCharacter(XBActorType characterType, string id)
	{
		return mInternalManager.FindCharacter((int)characterType, id) as XBActorCharacter;
	}
	
	/// <summary>
	/// Clears the caller's list first, so it holds only this type afterwards; entries that are not
	/// XBActorCharacter are added as null.
	/// </summary>
	public void FindCharacterListByType(XBActorType actoryType, List<XBActorCharacter> characterTypeList)
	{
		List<ASteinCharacterBase> cList = mInternalManager.FindCharacterListByType((int)actoryType);
		characterTypeList.Clear();
		for(int i = 0, max = cList.Count;i < max;++i)
		{
			characterTypeList.Add(cList[i] as XBActorCharacter);
		}
	}
	
	/// <summary>
	/// Searches by id without a type filter, through the internal manager.
	/// </summary>
	public XBActorCharacter FindCharacter(string id)
	{
		return mInternalManager.FindCharacter(id) as XBActorCharacter;
	}
	
	public void Add(ASteinCharacterBase character)
	{
		mInternalManager.Add(character);
	}
	
	/// <summary>
	/// When the same object is already queued, it is only logged and not queued again.
	/// curSceneNpcDic is updated in either case, so a later item with the same template id replaces
	/// the earlier one. The role-id index keeps the first item added for an id.
	/// </summary>
	public void AddNpcToWaiting(NpcSpriteViewDataItem npcSprite)
	{
		if (mNpcWaitingList.Contains(npcSprite))
		{
			Debug.Log("  con tain s key  " + npcSprite.roleName);
		}
		else
		{
			mNpcWaitingList.AddLast(npcSprite);
			if (!mWaitingNpcRefDic.ContainsKey(npcSprite.roleId))
			{
				mWaitingNpcRefDic.Add(npcSprite.roleId, npcSprite);
			}
		}
		
		if (curSceneNpcDic.ContainsKey(npcSprite.spriteTempletId))
		{
			curSceneNpcDic[npcSprite.spriteTempletId] = npcSprite;
		}
		else
		{
			curSceneNpcDic.Add(npcSprite.spriteTempletId, npcSprite);
		}
	}
	
	/// <summary>
	/// Orders the NPC queue nearest-first around the player's view, so the nearest NPCs are popped
	/// and built first.
	/// </summary>
	public void SortNpcToWaitingList()
	{
		LinkListNodeSort<NpcSpriteViewDataItem> ss = new LinkListNodeSort<NpcSpriteViewDataItem>();
		ss.Sort(mNpcWaitingList, Compare);
	}
	
	/// <summary>
	/// Compares squared distances on the XZ plane from the role's view transform; skipping the
	/// square root keeps the same order. Example: the role at (0,0), t at (3,4) gives 25 and p at
	/// (1,1) gives 2, so it returns 1 and p sorts ahead of t.
	/// </summary>
	private int Compare(LinkedListNode<NpcSpriteViewDataItem> tNode, LinkedListNode<NpcSpriteViewDataItem> pNode)
	{
		Vector2 v1 = new Vector2(RoleCharacter.GetInstance().ViewTrans.position.x - tNode.Value.mapX, RoleCharacter.GetInstance().ViewTrans.position.z - tNode.Value.mapZ);
		Vector2 v2 = new Vector2(RoleCharacter.GetInstance().ViewTrans.position.x - pNode.Value.mapX, RoleCharacter.GetInstance().ViewTrans.position.z - pNode.Value.mapZ);
		
		float tDis = v1.sqrMagnitude;
		float pDis = v2.sqrMagnitude;
		
		if (tDis > pDis)
		{
			return 1;
		}
		else if (tDis < pDis)
		{
			return -1;
		}
		else
		{
			return 0;
		}
	}


	/// <summary>
	/// Changes only NPCs still in the queue, and only the first one with that template id; NPCs
	/// already built keep the flag SetupNpc copied when they were created.
	/// </summary>
	public void ChangeWaitingNpcQuestFlag(string npcid, int questFlag)
	{
		List<NpcSpriteViewDataItem> list = new List<NpcSpriteViewDataItem>(mWaitingNpcRefDic.Values);
		for(int i = 0;i < list.Count;i ++)
		{
			if(list[i].spriteTempletId == npcid)
			{
				mNpcWaitingList.Find(list[i]).Value.questFlag = questFlag;
				break;
			}
		}
	}
	
	/// <summary>
	/// Returns false when the id is not queued, for example because it was already popped and
	/// built.
	/// </summary>
	public bool RemoveNpcFromWaiting(int id)
	{
		if (mWaitingNpcRefDic.ContainsKey(id))
		{
			mNpcWaitingList.Remove(mWaitingNpcRefDic[id]);
			mWaitingNpcRefDic.Remove(id);
			return true;
		}
		else
		{
			return false;
		}
	}
	
	/// <summary>
	/// Reads First without a check, so callers must make sure the queue is not empty;
	/// UpdateWaitingList checks Count first.
	/// </summary>
	private NpcSpriteViewDataItem PopNpcSpriteDataFromWaiting()
	{
		NpcSpriteViewDataItem _return = mNpcWaitingList.First.Value;
		mWaitingNpcRefDic.Remove(_return.roleId);
		mNpcWaitingList.RemoveFirst();
		return _return;
	}
	
	/// <summary>
	/// An existing character with this type and role id makes this a no-op, whereas the sprite
	/// overload removes and rebuilds. The model is always an XBNpc, while roleType picks the
	/// factory's character class.
	/// </summary>
	public void Add(NpcSpriteViewDataItem viewData)
	{
		XBActorType type = (XBActorType)viewData.roleType;
		if (mInternalManager.HaveCharacter((int)type, viewData.roleId.ToString()))
		{
			return;
			
		}
		
		var model = new XBNpc(viewData.roleId.ToString()) as CharacterModel;
		SetupNpc(model as XBNpc, viewData);
		ASteinCharacterBase instance = SteinCharacterFactory.GenerateSprite((int)type);
		instance.SetCharacterModelLayer(model);
		instance.Init();
		mInternalManager.Add(instance);
	}
	
	/// <summary>
	/// The bip is set before body parts so the parts attach to it. A spriteSize of 0 means a scale
	/// of 1. Bubbles and the title are copied only when present, so otherwise the model keeps its
	/// defaults.
	/// </summary>
	private void SetupNpc(XBNpc npc, NpcSpriteViewDataItem viewData)
	{
		
		SettingsData settingsData = RoleCharacter.GetInstance().RolePlayer.settingsData;
		
		
		npc.ChangeMainBip(viewData.bipResId.ToString(), true);
		foreach (var item in viewData.outwardList)
		{
			npc.ChangeMainBodyPart(item.partType, item.id.ToString(), item.shadeId, true);
		}
		
		SetupXBActor(npc, viewData);
		npc.closeFaceToRole = viewData.closeAutoFaceRole;
		npc.questFlag = viewData.questFlag;
		npc.ShowCharacterFlag = settingsData.ShowNPC;
		
		npc.npcFunctionType = (NpcFunctionType)viewData.npcFunctionType;
		npc.npcFunctionName = viewData.npcFunctionName;
		npc.gossip = viewData.gossip;
		npc.showNameFlag = viewData.showNameFlag;
		npc.musicId = viewData.talkSoundId;
		npc.spriteType = viewData.spriteType;
		npc.npcTalkRate = viewData.npcTalkResRate;
		npc.npcTalkHeight = viewData.height;
		npc.idleActionID = viewData.idleActionId;
		
		if(viewData.spriteSize == 0)
			npc.SetScale(1f);
		else
			npc.SetScale(viewData.spriteSize);
		
		if(viewData.bubbles.Count>0)
		{
			npc.bubbleData = viewData.bubbles;
			npc.bubbleInterval = viewData.bubbleInterval;
		}
		
		if(viewData.titleEffectItem != null)
		{
			npc.characterData.titleInfo = new TitleItemInfo(viewData.titleEffectItem);
		}
		
		npc.relationShipID = viewData.relationshipId;
		npc.playIdleAction = viewData.playShapeAction;
	}
	
	/// <summary>
	/// The list and the index are checked separately: an object already in the list is not added
	/// twice, and the index keeps the first item for each roleId.
	/// </summary>
	public void AddSpriteToWaiting(SpriteViewDataItem spriteData)
	{
		if (!mSpriteWaitingList.Contains(spriteData))
		{
			mSpriteWaitingList.AddLast(spriteData);
		}
		
		if (!mWaitingSpriteRefDic.ContainsKey(spriteData.roleId))
		{
			mWaitingSpriteRefDic.Add(spriteData.roleId, spriteData);
		}
	}
	
	/// <summary>
	/// Moves a queued sprite to the front so the next frame builds it. An unknown id, or an item
	/// already first, leaves the queue unchanged.
	/// </summary>
	public void MakeSpriteToWaitingFirst(int id)
	{
		if (!mWaitingSpriteRefDic.ContainsKey(id))
		{
			return;
		}
		SpriteViewDataItem temp = mWaitingSpriteRefDic[id];
		if (temp != mSpriteWaitingList.First.Value)
		{
			mSpriteWaitingList.Remove(temp);
			
			if (!mSpriteWaitingList.Contains(temp))
			{
				mSpriteWaitingList.AddFirst(temp);
			}
		}
	}
	
	/// <summary>
	/// Returns the item only when the roleType also matches; a Monster queued under id 7 is not
	/// returned for a Player request for id 7.
	/// </summary>
	public SpriteViewDataItem GetViewDataFromWaiting(int type, int id)
	{
		if (mWaitingSpriteRefDic.ContainsKey(id))
		{
			SpriteViewDataItem temp = mWaitingSpriteRefDic[id];
			if (temp.roleType == type)
			{
				return temp;
			}
		}
		return null;
	}
	
	/// <summary>
	/// The same lookup as FindNpcInfoBySpriteId, by template id in curSceneNpcDic.
	/// </summary>
	public NpcSpriteViewDataItem GetNpcDataFromWaiting(string id)
	{
		if (curSceneNpcDic.ContainsKey(id))
		{
			return curSceneNpcDic[id];
		}
		
		return null;
		
		
	}
	
	/// <summary>
	/// Sorts the sprite queue nearest-first with the shared sorter, using the same distance rule as
	/// the NPC Compare.
	/// </summary>
	public void SortSpriteToWaitingList()
	{
		lsort.Sort(mSpriteWaitingList, Compare);
	}
	
	/// <summary>
	/// Squared XZ distance from the role's view transform, as in the NPC overload: the nearer node
	/// gets -1 and so comes earlier.
	/// </summary>
	private int Compare(LinkedListNode<SpriteViewDataItem> tNode, LinkedListNode<SpriteViewDataItem> pNode)
	{
		Vector2 v1 = new Vector2(RoleCharacter.GetInstance().ViewTrans.position.x - tNode.Value.mapX, RoleCharacter.GetInstance().ViewTrans.position.z - tNode.Value.mapZ);
		Vector2 v2 = new Vector2(RoleCharacter.GetInstance().ViewTrans.position.x - pNode.Value.mapX, RoleCharacter.GetInstance().ViewTrans.position.z - pNode.Value.mapZ);
		
		float tDis = v1.sqrMagnitude;
		float pDis = v2.sqrMagnitude;
		
		if (tDis > pDis)
		{
			return 1;
		}
		else if (tDis < pDis)
		{
			return -1;
		}
		else
		{
			return 0;
		}
	}
	
	/// <summary>
	/// Removes the queued sprite and its index entry together; it returns false when the id is not
	/// queued.
	/// </summary>
	public bool RemoveSpriteFromWaiting(int id)
	{
		if (mWaitingSpriteRefDic.ContainsKey(id))
		{
			mSpriteWaitingList.Remove(mWaitingSpriteRefDic[id]);
			mWaitingSpriteRefDic.Remove(id);
			return true;
		}
		else
		{
			return false;
		}
	}
	
	/// <summary>
	/// Empties both queues and their indexes but keeps curSceneNpcDic, so NPC lookups by template
	/// id still work.
	/// </summary>
	public void ClearWaitingList()
	{
		mSpriteWaitingList.Clear();
		mWaitingSpriteRefDic.Clear();
		
		mNpcWaitingList.Clear();
		mWaitingNpcRefDic.Clear();
	}
 	
	/// <summary>
	/// Callers must check that the queue is not empty, since First is read without a null check.
	/// </summary>
	private SpriteViewDataItem PopSpriteDataFromWaiting()
	{
		SpriteViewDataItem _return = mSpriteWaitingList.First.Value;
		mWaitingSpriteRefDic.Remove(_return.roleId);
		mSpriteWaitingList.RemoveFirst();
		return _return;
	}
	
	/// <summary>
	/// Builds the sprite first, then the NPC, each through its own Add overload.
	/// </summary>
	private void UpdateWaitingList()
	{
		
		if (mSpriteWaitingList.Count > 0)
		{
			Add(PopSpriteDataFromWaiting());
		}
		if (mNpcWaitingList.Count > 0)
		{
			Add(PopNpcSpriteDataFromWaiting());
		}
	}
	
	/// <summary>
	/// Fellow characters use keys of the form roleId_partnerId; for example, role 1001 with partner
	/// 3 gives "1001_3". All existing fellows are removed and the id list is cleared before the
	/// message's list is added back and each fellow is spawned. Only type 0 characters are
	/// searched.
	/// </summary>
	private void ProcessPartnerBattleNotify(C0738_PartnerBattleNotifyMessage pMsg)
	{
		ASteinCharacterBase pCharacter = mInternalManager.FindCharacter(0, pMsg.roleId.ToString());
		if (pCharacter == null)
		{
			return;
		}
		foreach (int index in pCharacter.CharacterModel.FellowIDList.Keys)
		{
			mInternalManager.Remove((int)XBActorType.Fellow, string.Format("{0}_{1}", pMsg.roleId, index));
		}
		
		pCharacter.CharacterModel.FellowIDList.Clear();
		
		for (int i = 0; i < pMsg.battleItem.Count; i++)
		{
			PartnerBattleItem item = pMsg.battleItem[i];
			pCharacter.CharacterModel.FellowIDList.Add(item.partnerId, item.upgradeLevel);
			(pCharacter as XBPlayerCharacter).AddFellow(item.partnerId, item.upgradeLevel);
		}

	}
	
	/// <summary>
	/// With a non-empty list, every current pet character is removed and rebuilt from the message.
	/// The ContainsKey check means a repeated instanceId within one message overwrites the earlier
	/// entry. With an empty list, the pet characters are removed but PetsIDList keeps its entries.
	/// </summary>
	private void ProcessImmortalBattle(C1372_ImmortalBattleNotifyMessage notify)
	{
		ASteinCharacterBase pCharacter = mInternalManager.FindCharacter(0, notify.roleId.ToString());
		if (pCharacter == null)
		{
			return;
		}
		if (notify.battleInfoItems.Count > 0)
		{
			foreach (string index in pCharacter.CharacterModel.PetsIDList.Keys)
			{
				mInternalManager.Remove((int)XBActorType.Pets, string.Format("{0}_{1}", notify.roleId, index));
			}
			// The message's pets replace the whole list, so each one is kept for a later removal.
			pCharacter.CharacterModel.PetsIDList.Clear();
			for (int i = 0; i < notify.battleInfoItems.Count; i++)
			{
				ImmortalBattleInfoItem item = notify.battleInfoItems[i];
				ImmortalDataItem data = new ImmortalDataItem();
				data.id = item.immortalId;
				data.level = item.level;
				data.name = item.name;
				data.specialType = item.specialType;
				data.instanceId = item.instanceId;
				if (pCharacter.CharacterModel.PetsIDList.ContainsKey(item.instanceId))
				{
					pCharacter.CharacterModel.PetsIDList[item.instanceId] = data;
				} 
				else
				{
					pCharacter.CharacterModel.PetsIDList.Add(item.instanceId, data);
				}
				(pCharacter as XBPlayerCharacter).AddPets(data);
			}
		}
		else
		{
			foreach (string index in pCharacter.CharacterModel.PetsIDList.Keys)
			{
				mInternalManager.Remove((int)XBActorType.Pets, string.Format("{0}_{1}", notify.roleId, index));
			}
		}
	}
	
	/// <summary>
	/// Stores the new level only for the local role and only for a partner it already lists. The
	/// event fires for every message, for any role.
	/// </summary>
	private void ProcessPartnerLevelNotify(C0739_PartnerDataNotifyMessage pMsg)
	{
		if (RoleCharacter.GetInstance().RolePlayer.RoleId.Equals(pMsg.roleId.ToString()) 
			&&  RoleCharacter.GetInstance().RolePlayer.FellowIDList.ContainsKey(pMsg.partnerId))
		{
			RoleCharacter.GetInstance().RolePlayer.FellowIDList[pMsg.partnerId] = pMsg.upgradeLevel;
		}
		if (OnFellowLevelInvoke != null)
		{
			OnFellowLevelInvoke(pMsg.roleId, pMsg.partnerId, pMsg.upgradeLevel);
		}
	}
	
	/// <summary>
	/// Passes the whole response to the fellow guide UI as its open argument.
	/// </summary>
	private void ProcessPartnerGuide(C0740_PartnerGuideRespMessage resp)
	{
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID,XBModuleDefine.DefineFellow.UI_GUIDE,resp);
	}
	
	/// <summary>
	/// Fellow and Pets characters are keyed by partnerInstanceID and all others by roleId. Any
	/// existing one is removed first, so newer view data replaces the old character. The Role type
	/// and unknown types leave model null and return before anything is built. Note that the Chest
	/// type goes through SetupGather and the Gather type through SetupChest.
	/// </summary>
	public void Add(SpriteViewDataItem viewData)
	{
		XBActorType type = (XBActorType)viewData.roleType;

		if (type == XBActorType.Fellow || type == XBActorType.Pets)
		{
			if (mInternalManager.HaveCharacter((int)type, viewData.partnerInstanceID.ToString()))
			{
				mInternalManager.Remove(viewData.roleType, viewData.partnerInstanceID.ToString());
			}
		}
		else 
		{
			if (mInternalManager.HaveCharacter((int)type, viewData.roleId.ToString()))
			{
				mInternalManager.Remove(viewData.roleType, viewData.roleId.ToString());
			}
		}
		
		
		CharacterModel model = null;
		switch (type)
		{
			case XBActorType.Role:
			{
				Debug.LogError("Can not add role!!!");
			}
			break;
		case XBActorType.Player:
		case XBActorType.Robot:
		{
			model = new XBPlayer(viewData.roleId.ToString());
			SetupPlayer(model as XBPlayer, viewData);
		}
		break;
		case XBActorType.Fellow:
		{
			model = new XBFellow(viewData.partnerInstanceID);
			SetupFellow(model as XBFellow, viewData);
		}
		break;
		case XBActorType.Pets:
		{
			model = new XBPets(viewData.partnerInstanceID.ToString());
			SetupPets(model as XBPets, viewData);
		}
		break;
		case XBActorType.Baby:
		{
			model = new XBBaby(viewData.roleId.ToString());
			SetupBaby(model as XBBaby, viewData);
		}
		break;
		case XBActorType.Monster:
		{
			model = new XBMonster(viewData.roleId.ToString());
			SetupMonster(model as XBMonster, viewData);
		}
		break;
		case XBActorType.Chest:
		{
			model = new XBGather(viewData.roleId.ToString());
			SetupGather(model as XBGather, viewData);
		}
		break;
		case XBActorType.SkillSprite:
		{
			model = new XBMonster(viewData.roleId.ToString());
			SetupMonster(model as XBMonster, viewData);
		}
		break;
		case XBActorType.Gather:
		{
			model = new XBGather(viewData.roleId.ToString());
			SetupChest(model as XBGather, viewData);
		}
		break;
		case XBActorType.Npc:
		{
			model = new XBNpc(viewData.roleId.ToString());
			SetupNpc(model as XBNpc, viewData);
		}
		break;
		default:
		{
			Debug.Log("Cannot create character,with id[" + viewData.roleId + "]type[" + viewData.roleType + "]name[" + viewData.roleName + "]");
		}
		break;
		}
		if (model == null)
		{
			return;
		}
		// Type and path type are set after the Setup call and before the factory instance is
		// initialised with the model.
		model.CharacterType = viewData.roleType;
		model.PathType = viewData.pathFindType;
		ASteinCharacterBase instance = SteinCharacterFactory.GenerateSprite((int)type);
		instance.SetCharacterModelLayer(model);
		instance.Init();
		mInternalManager.Add(instance);
		
		// moveToEnd is set by MoveCharacter when a move arrives while the sprite is still queued,
		// so the new character walks to that end point and fades out when a disappear time is
		// given.
		if(viewData.moveToEnd)
		{
			instance.MoveToPos(new Vector3(viewData.endX,0,viewData.endZ));
			
			if(viewData.moveToEndDisappear > 0)
			{
				instance.StartFadeOut(viewData.moveToEndDisappear);
			}
		}
		// A gather whose template id is in gatherList becomes selectable; it plays the same effect
		// that RemoveOrAddQuestGatherEff toggles, unless it has its own born effect.
		if (type == XBActorType.Gather && gatherList != null)
		{
			for (int i = 0; i < gatherList.Count; i++)
			{
				if (viewData.spriteTempletId == gatherList[i])
				{
					if (viewData.bronEffectId == 0)
					{
						instance.PlayViewEffect(22104.ToString());
					}
					(model as XBGather).CanBeSelected = true;
				}
			}
		}
		if (type == XBActorType.Chest)
		{
			XBChestCharacter chest = instance as XBChestCharacter;
			// For chests, the moveSpeed field of the view data supplies the collect time.
			chest.collectTime = viewData.moveSpeed;
		}
		if (viewData.buffList != null)
		{
			GameMainManager.GetInstance().RefreshBuffList(viewData.buffList);
		}

		if (!string.IsNullOrEmpty(viewData.smallHeadIconURL))
		{
			AvatarService.SetRoleToUrlDic(model.RoleId, viewData.smallHeadIconURL);
		}
	}
	
	/// <summary>
	/// The shared base setup for NPC data. The cast to byte keeps only the low 8 bits of dir, so
	/// 300 becomes 44.
	/// </summary>
	private void SetupCharacter(CharacterModel newCharacterModel, NpcSpriteViewDataItem viewData)
	{
		newCharacterModel.SetName(viewData.roleName);
		newCharacterModel.SetSex(viewData.sex);
		newCharacterModel.SetLevel(viewData.level);
		newCharacterModel.SetRoleIcon(viewData.headId);
		
		newCharacterModel.SetSpriteId(viewData.spriteTempletId);
		newCharacterModel.SetResLogicId(viewData.spirtProtoId);
		newCharacterModel.transform.SetPos(viewData.mapX, viewData.mapZ);
		newCharacterModel.transform.SetDir((byte)viewData.dir);
		
	}
	
	/// <summary>
	/// Like the NPC overload, but it also sets VIP level, attribute base, scale and boss owner; a
	/// spriteSize of 0 means a scale of 1.
	/// </summary>
	private void SetupCharacter(CharacterModel newCharacterModel, SpriteViewDataItem viewData)
	{
		newCharacterModel.SetName(viewData.roleName);
		
		newCharacterModel.SetSex(viewData.sex);
		newCharacterModel.SetLevel(viewData.level);
		newCharacterModel.SetRoleIcon(viewData.headId);
		newCharacterModel.SetVipLevel(viewData.vipLevel);
		newCharacterModel.SetAttChangeBaseRoot(viewData.attChangeBaseRoot);
		if(viewData.spriteSize == 0)
			newCharacterModel.SetScale(1f);
		else
			newCharacterModel.SetScale(viewData.spriteSize);
		
		newCharacterModel.SetSpriteId(viewData.spriteTempletId);
		newCharacterModel.SetResLogicId(viewData.spirtProtoId);
		newCharacterModel.SetBossOwner(viewData.ownerName);
		newCharacterModel.transform.SetPos(viewData.mapX, viewData.mapZ);
		newCharacterModel.transform.SetDir((byte)viewData.dir);
	}
	
	/// <summary>
	/// Takes the bip and body parts from the sprite proto table rather than from view data, and
	/// uses shade 0 for every part.
	/// </summary>
	private void SetView(CharacterModel model, string viewProto)
	{
		//SetView查询SpriteProto
		SpriteProtoData sData = SpriteProtoDataForm.GetInstance().GetSpriteProto(viewProto);
		model.ChangeMainBip(sData.bipResName, true);
		
		foreach(var item in sData.bodypartDic)
		{
			model.ChangeMainBodyPart(item.Key, item.Value, 0, true);
		}
	}
	
	/// <summary>
	/// Counts only the Player type, so Robots are excluded; a player counts only when it is in view
	/// and its show flag is set. It returns 0 when no Player entry exists yet.
	/// </summary>
	public int GetShowPlayerCount()
	{
		int count = 0;
		if(!mInternalManager.mTypeToCharacterDic.ContainsKey((int)XBActorType.Player))
			return 0;
		foreach (XBActorCharacter item in mInternalManager.mTypeToCharacterDic[(int)XBActorType.Player].Values)
		{
			if (item.mInView && item.ActorModel.ShowCharacterFlag)
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// The fellow and pet maps are rebuilt from view data by indexer, so a repeated id keeps the
	/// last value. SetRoleIcon runs after SetupXBActor, so a positive HeadIcon overrides the headId
	/// icon that SetupCharacter set.
	/// </summary>
	private void SetupPlayer(XBPlayer player, SpriteViewDataItem viewData)
	{
		SettingsData settingsData = RoleCharacter.GetInstance().RolePlayer.settingsData;
		if (player.CharacterType == (int)XBActorType.Player)
		{
			player.ShowCharacterFlag = settingsData.ShowPlayer;
		}
		player.ShowCharacterFlag = false;
		
		player.ChangeMainBip(viewData.bipResId.ToString(), true);
		player.SetMount(viewData.mountShapeItem);
		
		player.FellowIDList.Clear();
		
		foreach (var fellowId in viewData.partnerItems)
		{
			player.FellowIDList[fellowId.id] = fellowId.level;
		}
		player.BabyInfo = viewData.childShapeItem;
		player.TransitStage = viewData.transitStage;
		
		player.PetsIDList.Clear();
		foreach (var immortal in viewData.immortalItems)
		{
			player.PetsIDList[immortal.instanceId] = immortal;
		}
		player.TransitStage = viewData.transitStage;
		
		player.SetCareer(viewData.career, CommonTools.GetCareerName(viewData.career));
		player.HeadIcon = viewData.headIcon;
		player.HeadIconBg = viewData.headIconBg;
		
		foreach (var item in viewData.outwardList)
		{
			player.ChangeMainBodyPart(item.partType, item.id.ToString(), item.shadeId, true);
		}
		
		SetupXBActor(player, viewData);
		
		if (player.HeadIcon > 0)
		{
			player.SetRoleIcon(player.HeadIcon);
		}
	}
	
	/// <summary>
	/// ParentId holds the owner's roleId, while the model itself was created with
	/// partnerInstanceID.
	/// </summary>
	private void SetupFellow(XBFellow fellow, SpriteViewDataItem viewData)
	{
		fellow.ParentId = viewData.roleId.ToString();
		
		fellow.ChangeMainBip(viewData.bipResId.ToString(), true);
		foreach (var item in viewData.outwardList)
		{
			fellow.ChangeMainBodyPart(item.partType, item.id.ToString(), item.shadeId, true);
		}
		
		SetupXBActor(fellow, viewData);
	}
	
	/// <summary>
	/// Like SetupFellow: ParentId holds the owner's roleId, and the model id came from
	/// partnerInstanceID.
	/// </summary>
	private void SetupPets(XBPets Pets, SpriteViewDataItem viewData)
	{
		Pets.ParentId = viewData.roleId.ToString();
		
		Pets.ChangeMainBip(viewData.bipResId.ToString(), true);
		foreach (var item in viewData.outwardList)
		{
			Pets.ChangeMainBodyPart(item.partType, item.id.ToString(), item.shadeId, true);
		}
		
		SetupXBActor(Pets, viewData);
	}
	
	/// <summary>
	/// Links the baby to its owner by roleId before applying looks and shared actor data.
	/// </summary>
	private void SetupBaby(XBBaby baby,SpriteViewDataItem viewData)
	{
		baby.ParentId = viewData.roleId.ToString();
		
		baby.ChangeMainBip(viewData.bipResId.ToString(), true);
		foreach (var item in viewData.outwardList)
		{
			baby.ChangeMainBodyPart(item.partType, item.id.ToString(), item.shadeId, true);
		}
		
		SetupXBActor(baby, viewData);
	}
	
	/// <summary>
	/// The spawn point becomes bornPos. bronActionMs becomes seconds (1500 gives 1.5) and is timed
	/// from realtimeSinceStartup.
	/// </summary>
	private void SetupMonster(XBMonster monster, SpriteViewDataItem viewData)
	{
		monster.bornPos = new Vector2(viewData.mapX,viewData.mapZ);
		monster.fakePatrol = viewData.fakePatrol;
		monster.lockCamera = viewData.lockCamera;
		monster.unSelectTime = viewData.bronActionMs / 1000f;
		monster.unSelectTimeStart = Time.realtimeSinceStartup;
		
		monster.ChangeMainBip(viewData.bipResId.ToString(), true);
		foreach (var item in viewData.outwardList)
		{
			monster.ChangeMainBodyPart(item.partType, item.id.ToString(), item.shadeId, true);
		}
		
		SetupXBActor(monster, viewData);
	}
	
	/// <summary>
	/// The NPC's visibility follows the player's ShowNPC setting at creation time.
	/// </summary>
	private void SetupNpc(XBNpc npc, SpriteViewDataItem viewData)
	{
		SettingsData settingsData = RoleCharacter.GetInstance().RolePlayer.settingsData;
		npc.ShowCharacterFlag = settingsData.ShowNPC;
		
		npc.ChangeMainBip(viewData.bipResId.ToString(), true);
		foreach (var item in viewData.outwardList)
		{
			npc.ChangeMainBodyPart(item.partType, item.id.ToString(), item.shadeId, true);
		}
		SetupXBActor(npc, viewData);
	}
	
	/// <summary>
	/// gatherTime is copied unscaled here, whereas SetupChest divides it by 1000; 3000 stays 3000
	/// here but becomes 3 there.
	/// </summary>
	private void SetupGather(XBGather gather, SpriteViewDataItem viewData)
	{
		gather.ChangeMainBip(viewData.bipResId.ToString(), true);
		foreach (var item in viewData.outwardList)
		{
			gather.ChangeMainBodyPart(item.partType, item.id.ToString(), item.shadeId, true);
		}
		
		SetupXBActor(gather, viewData);
		
		gather.spriteType = viewData.spriteType;
		gather.specialtyType = viewData.specialtyType;
		gather.specialLevel = viewData.specialtyLevel;
		gather.needgoodsId = viewData.needGoodsId;
		gather.visibleByQuestId = viewData.visibleByQuestId;
		gather.progressTime = viewData.gatherTime;
		gather.vitality = viewData.gatherConsume;
	}
	
	/// <summary>
	/// A quest-bound gather starts hidden when the quest is not found or its state is 1. Keeping
	/// bipResId and outwardList on the model lets the look be rebuilt later.
	/// </summary>
	private void SetupChest(XBGather chest, SpriteViewDataItem viewData)
	{
		if (viewData.visibleByQuestId > 0)
		{
			RoleQuestItem qi = RoleCharacter.GetInstance().RolePlayer.questManager.FindQuestById(viewData.visibleByQuestId);
			if (qi == null || qi.state == 1)
			{
				chest.ShowCharacterFlag = false;
			}
		}
		
		chest.ChangeMainBip(viewData.bipResId.ToString(), true);
		foreach (var item in viewData.outwardList)
		{
			chest.ChangeMainBodyPart(item.partType, item.id.ToString(), item.shadeId, true);
		}
		
		SetupXBActor(chest, viewData);
		
		chest.spriteType = viewData.spriteType;
		chest.specialtyType = viewData.specialtyType;
		chest.specialLevel = viewData.specialtyLevel;
		chest.needgoodsId = viewData.needGoodsId;
		chest.visibleByQuestId = viewData.visibleByQuestId;
		chest.bipResId = viewData.bipResId;
		chest.outwardList = viewData.outwardList;
		chest.progressTime = viewData.gatherTime * 1.0f / 1000;
		chest.vitality = viewData.gatherConsume;
	}
	
	/// <summary>
	/// The NPC variant sets fewer fields than the sprite one; both finish with SetupCharacter for
	/// name, level, position and direction.
	/// </summary>
	private void SetupXBActor(XBActor actor, NpcSpriteViewDataItem viewData)
	{
		actor.characterData.relation = (ACTOR_RELATION)viewData.forceRelation;
		actor.characterData.characterClass = (XB_ACTOR_CLASS)viewData.career;
		actor.characterData.characterCamp = viewData.campId;
		actor.characterData.radius = viewData.spriteRadius;
		actor.characterData.hudNameColorType = viewData.nameColorType;
		
		actor.characterData.curHp = viewData.curHp;
		actor.characterData.maxHp = viewData.maxHp;
		
		actor.characterData.curMp = viewData.curMp;
		actor.characterData.maxMp = viewData.maxMp;
		
		// Speed arrives as an integer property and is converted by
		// XBActorCommon.IntPropertyToFloat.
		actor.characterData.moveSpeed = XBActorCommon.IntPropertyToFloat(viewData.moveSpeed);
		
		SetupCharacter(actor, viewData);
	}
	
	/// <summary>
	/// Copies combat, display and social data into characterData, sets the state attribute and
	/// grade, then runs SetupCharacter.
	/// </summary>
	private void SetupXBActor(XBActor actor, SpriteViewDataItem viewData)
	{
		actor.characterData.relation = (ACTOR_RELATION)viewData.forceRelation;
		actor.characterData.characterClass = (XB_ACTOR_CLASS)viewData.career;
		actor.characterData.characterCamp = viewData.campId;
		
		actor.characterData.curHp = viewData.curHp;
		actor.characterData.maxHp = viewData.maxHp;
		
		actor.characterData.curMp = viewData.curMp;
		actor.characterData.maxMp = viewData.maxMp;
		
		actor.characterData.isBoss = viewData.boss;
		actor.characterData.notShowHp = viewData.notShowHp;
		
		actor.characterData.bornEffectId = viewData.bronEffectId;
		actor.characterData.bornActionId = viewData.bronActionId;
		actor.characterData.idleActionId = viewData.idleActionId;
		
		actor.characterData.isPositiveMonster = viewData.activeFlag;
		actor.characterData.radius = viewData.spriteRadius;
		actor.characterData.hudNameColorType = viewData.nameColorType;
		actor.characterData.moveSpeed = XBActorCommon.IntPropertyToFloat(viewData.moveSpeed);
		
		actor.characterData.deadMovieID = viewData.deadMovieId;
		actor.characterData.marriageName = viewData.marryTitle;
		actor.characterData.unionName = viewData.factionName;
		actor.characterData.notShowShape = viewData.notShowShape;
		actor.characterData.notSelect = viewData.notSelect;
		
		actor.SetAtt(XBActorCommon.PropertyDefine.PROPERTY_STATE, viewData.state);
		
		actor.setRoleGrade(viewData.gradeId);
		
		if (viewData.titleItem != null)
		{
			actor.characterData.titleInfo = new TitleItemInfo(viewData.titleItem);
		}
		SetupCharacter(actor, viewData);
	}
	
	public void RecycleCharacter()
	{
	}
	
	/// <summary>
	/// Duplicates are allowed; each RemoveGatherTemplateId call drops one occurrence.
	/// </summary>
	public void AddGatherTemplateId(string templateId)
	{
		if (gatherList == null)
		{
			gatherList = new List<string>();
		}
		
		gatherList.Add(templateId);
	}
	
	/// <summary>
	/// The effect is turned off on live gathers before the id leaves the list. Once the count
	/// reaches zero, the list goes back to null, so Add skips the gather check.
	/// </summary>
	public void RemoveGatherTemplateId(string templateid)
	{
		RemoveOrAddQuestGatherEff(templateid, true);
		if (gatherList == null)
		{
			return;
		}
		for (int i = 0; i < gatherList.Count; i++)
		{
			if (gatherList[i] == templateid)
			{
				gatherList.RemoveAt(i);
				break;
			}
		}
		
		if (gatherList.Count == 0)
		{
			gatherList = null;
		}
	}
	
	/// <summary>
	/// Returns false when no gather list exists. It also returns false as soon as a matching gather
	/// has a born effect, leaving later matches untouched, and returns true otherwise. Quest-bound
	/// gathers are hidden or shown along with the effect.
	/// </summary>
	public bool RemoveOrAddQuestGatherEff(string templateId, bool remove)
	{
		List<ASteinCharacterBase> cList = mInternalManager.FindCharacterListByType((int)XBActorType.Gather);
		if (cList == null)
		{
			return false;
		}
		for (int i = 0; i < cList.Count; i++)
		{
			if (cList[i].CharacterModel.getSpriteTempleteId == templateId)
			{
				if ((cList[i].CharacterModel as XBGather).BornEffectId != 0)
				{
					return false;
				}
				if (remove)
				{
					cList[i].StopViewEffect(22104.ToString());
					(cList[i].CharacterModel as XBGather).CanBeSelected = false;
					if ((cList[i].CharacterModel as XBGather).visibleByQuestId > 0)
					{
						cList[i].CharacterModel.ShowCharacterFlag = false;
						cList[i].ShowCharacterView(false);
					}
				}
				else
				{
					cList[i].PlayViewEffect(22104.ToString());
					(cList[i].CharacterModel as XBGather).CanBeSelected = true;
					if ((cList[i].CharacterModel as XBGather).visibleByQuestId > 0)
					{
						cList[i].CharacterModel.ShowCharacterFlag = true;
						cList[i].ShowCharacterView(true);
					}
				}
			}
		}
		return true;
	}
	
	/// <summary>
	/// The zero source and zero time mean the model's own speed is used and no path-type speed
	/// change is applied.
	/// </summary>
	private void ProcessSyncMoveRespMessage(C0200_WalkSynchMoveRespMessage moveSync)
	{
		MoveCharacter((XBActorType)moveSync.roleType, moveSync.roleId, new Vector3(moveSync.mapX, moveSync.finalMapY, moveSync.mapZ), Vector3.zero, 0f, false);
	}
	
	/// <summary>
	/// When the character is not built yet, its queued view data gets the target, so it walks there
	/// once created. CeilToInt turns 10.2 into 11 and -3.7 into -3.
	/// </summary>
	public void MoveCharacter(XBActorType type, int characterId, Vector3 target, Vector3 source, float time, bool reloadInvisible = false)
	{
		
		ASteinCharacterBase pCharacter = mInternalManager.FindCharacter((int)type, characterId.ToString());

		if (pCharacter == null)
		{	
			SpriteViewDataItem view = GetInstance().GetViewDataFromWaiting((int)type, characterId);

			if (view != null)
			{
				view.moveToEnd = true;
				view.endX = Mathf.CeilToInt(target.x);
				view.endZ = Mathf.CeilToInt(target.z);
			}
			else if (reloadInvisible)//找不到目标，则发消息请求找目标
			{
				SendCheckPlayerDeath((int)type, characterId);
			}
			return;
		}
		
		if (pCharacter.IsPassenger)
		{
			return;
		}
		
		// A dead or zero-HP Role that receives a move triggers a role info request.
		if ((int)type == (int)XBActorType.Role)
		{
			XBPlayerCharacter player = pCharacter as XBPlayerCharacter;
			if (player != null)
			{
				if (player.ActorModel != null)
				{
					if (player.IsDead || player.ActorModel.CurHp <= 0)
					{
						SendCheckPlayerDeath((int)XBActorType.Role, characterId);
					}
				}
			}
		}
		
		// A positive time sets speed to distance over time: 10 units in 2 seconds gives 5.
		// Otherwise the model's move speed is used.
		if (time > 0)
		{
			float dis = Vector3.Distance(target, new Vector3(pCharacter.GetTransform.position.x, 0, pCharacter.GetTransform.position.z));
			var speed = dis / time;
			pCharacter.MoveController.SetSpeed(speed);
		}
		else
		{
			pCharacter.MoveController.SetSpeed((pCharacter as XBActorCharacter).ActorModel.MoveSpeed);
		}
		
		// With path type 1 and a source point, the remaining distance divided by the segment
		// length is added. Example: 6 units from the target on a 4-unit segment adds 1.5.
		if (pCharacter.CharacterModel.PathType == 1)
		{
			if (source != Vector3.zero)
			{
				//新移动协议, 按照距离调整速度
				var addSpeed = Vector3.Distance(target, new Vector3(pCharacter.GetTransform.position.x, 0, pCharacter.GetTransform.position.z)) / Vector3.Distance(target, source);
				pCharacter.MoveController.AddSpeed(addSpeed);
			}
		}
		if ((pCharacter is XBPlayerCharacter) && (pCharacter as XBPlayerCharacter).ExternalMoveManager.IsInSky)
		{
			pCharacter.MoveToPos(target);
		}
		else
		{
			pCharacter.MoveToPos(target);
		}
	}

	/// <summary>
	/// Moves straight to the target and passes v then h to the move animation; a missing character
	/// is ignored.
	/// </summary>
	public void MoveCharacter(XBActorType type, string characterId, int targetX, int targetZ, float h,float v)
	{
		ASteinCharacterBase me = mInternalManager.FindCharacter((int)type,characterId);
		if (me == null)
		{
			return;
		}
		me.MoveToPos(new Vector3(targetX, 0, targetZ));
		me.AnimUpdateMove(v, h);
	}

	private void ProcessSyncStopRespMessage(C0213_WalkSynchStopRespMessage stopSync)
	{
		StopMove((XBActorType)stopSync.roleType, stopSync.roleId, stopSync.mapX, stopSync.mapZ, stopSync.dir, stopSync.finalMapY);
	}
	
	/// <summary>
	/// An unknown character that is also not queued triggers a 201 view request, so it will be
	/// queued later. A passenger is placed directly with SetPos instead of stopping.
	/// </summary>
	public void StopMove(XBActorType characterType, int characterId, float x, float z, int dir, float y = 0f)
	{
		ASteinCharacterBase pCharacter = mInternalManager.FindCharacter((int)characterType, characterId.ToString());
		if (pCharacter == null)
		{
			SpriteViewDataItem view = GetInstance().GetViewDataFromWaiting((int)characterType, characterId);
			if (view == null)
			{
				C0201_SpriteViewClientReqMessage lMsg = new C0201_SpriteViewClientReqMessage();
				lMsg.roleId = characterId;
				lMsg.roleType = (int)characterType;
				Notification req = GameServerHelper.GetInstance().GetMessage(201);
				req.SetData<C0201_SpriteViewClientReqMessage>(lMsg);
				GameServerHelper.GetInstance().SendMessage(req);
				
			}
			return;
		}
		
		if (pCharacter.IsPassenger)
		{
			pCharacter.SetPos(x, z);
		}
		else
		{
			pCharacter.StopMove(new Vector3(x, y, z));
		}
	}
	
	/// <summary>
	/// Only Role-type characters are handled: action 1 sets the falling point only while in the
	/// sky, action 2 moves directly, and other actions are ignored.
	/// </summary>
	public void ProcessExternalMove(C0223_ExternalMoveSyncRespMessage pMsg)
	{
		ASteinCharacterBase pCharacter = mInternalManager.FindCharacter(pMsg.roleType, pMsg.roleId.ToString());
		if (pCharacter != null && pMsg.roleType == (int)XBActorType.Role)
		{
			XBPlayerCharacter player = pCharacter as XBPlayerCharacter;

			if (pMsg.actionType == 1)
			{
				// 下落
				if (player.ExternalMoveManager.IsInSky)
				{
					player.ExternalMoveManager.SetFallingPos(pMsg.x, pMsg.y, pMsg.z);
				}
			}
			else if (pMsg.actionType == 2)
			{
				// 纯粹移动模式
				player.MoveToPos(new Vector3(pMsg.x, pMsg.y, pMsg.z));
			}
		}
	}
	
	/// <summary>
	/// The travel time comes from the arrival clock. curY is used as the source's z, and message
	/// type 1 allows the reload request.
	/// </summary>
	private void ProcessNpcMoveSyncMessage(C0211_NpcWalkSynchRespMessage moveSync)
	{
		float time = ClockManager.GetInstance().GetCostTime(moveSync.reachClock);
		MoveCharacter((XBActorType)moveSync.spriteType,
		              moveSync.npcId,
		              new Vector3(moveSync.targetX, 0, moveSync.targetZ),
		              new Vector3(moveSync.curX, 0, moveSync.curY),
		              time,
		              moveSync.type == 1);
	
	}
	
	/// <summary>
	/// A gap of more than 5 units snaps the character to the stop point; a smaller gap stops it
	/// normally. Example: 7 units away stops immediately.
	/// </summary>
	private void ProcessNpcMoveStopMessage(C0219_NpcWalkStopRespMessage stopMove)
	{
		ASteinCharacterBase temp = mInternalManager.FindCharacter(stopMove.roleType, stopMove.npcId.ToString());
		if(temp == null)
			return;
		var distance = Vector2.Distance(new Vector2(temp.GetTransform.position.x, temp.GetTransform.position.z), new Vector2(stopMove.x, stopMove.z));
		
		if (distance > 5)
		{
			temp.StopMoveImmediately(new Vector3(stopMove.x, 0, stopMove.z));
		}
		else
		{
			temp.StopMove(new Vector3(stopMove.x, 0, stopMove.z));
		}

	}
	
	/// <summary>
	/// PathType is set before the old controller is stopped at its current position and destroyed,
	/// so CreateMoveController runs with the new value.
	/// </summary>
	private void ProcessPathTypeChange(C0233_SpritePathFindTypeNotifyMessage pMsg)
	{
		foreach (var item in pMsg.pathFindTypeItem)
		{
			var temp = mInternalManager.FindCharacter(item.roleType, item.roleId.ToString());
			if (temp != null)
			{
				temp.CharacterModel.PathType = item.pathFindType;
				temp.MoveController.StopImmediately(temp.GetTransform.position);
				GameObject.Destroy(temp.MoveController);
				temp.CreateMoveController();
			}
		}
	}
	
	/// <summary>
	/// Only Monster-type characters are moved; an unknown id is ignored.
	/// </summary>
	public void MoveMonster(string id, int x, int z)
	{
		ASteinCharacterBase temp = mInternalManager.FindCharacter((int)XBActorType.Monster, id);
		if(temp == null)
			return;
		temp.MoveToPos(new Vector3(x, 0, z));
	}
	
	/// <summary>
	/// Stops a Monster-type character at the given point; an unknown id is ignored.
	/// </summary>
	public void StopMonster(string id, int x, int z)
	{
		ASteinCharacterBase temp = mInternalManager.FindCharacter((int)XBActorType.Monster, id);
		if(temp == null)
			return;
		temp.StopMove(new Vector3(x, 0, z));
	}
	
	/// <summary>
	/// When the god weapon main UI is open, the state is IsInFengLing and the local role's message
	/// carries a battle score, the message stored earlier is applied and this one is stored in its
	/// place. The new values therefore wait for the next message.
	/// </summary>
	public void ProcessAttChangeResp(C0400_AttriChangeRespMessage attchange)
	{
		XBActorCharacter character = GetValidActor((XBActorType)attchange.roleType, attchange.roleId.ToString());
		
		if (character == null)
		{
			return;
		}
		
		GodWeaponMainUI ui = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineGodWeapon.MODULE_ID, XBModuleDefine.DefineGodWeapon.UI_MAIN) as GodWeaponMainUI;
		if (ui != null && GodWeaponManager.GetInstance().IsInFengLing)
		{
			if (RoleCharacter.GetInstance().PlayerModel.RoleId.Equals(attchange.roleId.ToString()))
			{
				foreach (var itme in attchange.attriList)
				{
					if (itme.attriType == XBActorCommon.PropertyDefine.PROPERTY_BATTLE_SCORE)
					{
						if (ui.C0400_AttrChange != null)
						{
							foreach (var o in ui.C0400_AttrChange.attriList)
							{
								character.SetAtt(o.attriType, o.attriValue);
							}
						}
						
						ui.C0400_AttrChange = attchange;
						return;
					}
				}
			}
		}
		
		// The baseline is read from the local role before any attribute is applied. A rise such as
		// 1000 to 1200 opens the fight UI with {1200, 1000}.
		RoleHeadData.fightVaule = RoleCharacter.GetInstance().PlayerModel.characterData.combatCapacity;
		
		foreach (var item in attchange.attriList)
		{
			character.SetAtt(item.attriType, item.attriValue);
			
			if (item.attriType == XBActorCommon.PropertyDefine.PROPERTY_BATTLE_SCORE)
			{
				if (RoleCharacter.GetInstance().PlayerModel.RoleId.Equals(attchange.roleId.ToString()))
				{
					if (RoleHeadData.fightVaule < item.attriValue)
					{
						int[] values = {item.attriValue, RoleHeadData.fightVaule};
						SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.Fight, values);
					}
					
					RoleHeadData.fightVaule = item.attriValue;
				}
			}
		}
	}
	

	
	/// <summary>
	/// Shows the floating text for each font entry on each listed actor. A missing actor ends the
	/// whole method, so entries after it are not shown.
	/// </summary>
	private void ProcessSkillResult(C0301_SkillApplyEffectShowRespMessage skillResult)
	{
		int hitActionId = skillResult.hitedActionId;
		int hitEffectId = skillResult.hitedEffectId;
		
		foreach (var item in skillResult.roleFontList)
		{
			XBActorCharacter _character = GetValidActor((XBActorType)item.roleType, item.roleId.ToString());
			
			if (_character == null)
			{
				return;
			}
			foreach (var fontItem in item.fontList)
			{
				_character.DisplayAttChangeText(fontItem.type, fontItem.sizeType, fontItem.value, RoleCharacter.GetInstance());
			}
		}
	}
	
	/// <summary>
	/// For the Role type or type 0, the local role is returned when the id matches; any other id
	/// falls back to the manager lookup.
	/// </summary>
	public XBActorCharacter GetValidActor(XBActorType type, string id)
	{
		if (type == XBActorType.Role ||type ==0)
		{
			if (id.Equals(RoleCharacter.GetInstance().CharacterId))
			{
				return RoleCharacter.GetInstance();
				
			}
		}
		
		return FindCharacter(type, id.ToString());
	}
	
	/// <summary>
	/// The local role's target is cleared before Die when it is the dying actor.
	/// </summary>
	private void ProcessDeathNotify(C0601_DeathNotifyMessage deathNotify)
	{
		XBActorCharacter _character = GetValidActor((XBActorType)deathNotify.roleType, deathNotify.roleId.ToString());
		
		if (_character == null)
		{
			return;
		}
		
		if (_character == RoleCharacter.GetInstance().Target)
		{
			RoleCharacter.GetInstance().SetTarget(null);
		}
		
		_character.Die();
	}
	
	/// <summary>
	/// Stores the killer message for the revive data, resets killer level and name, then kills the
	/// local role.
	/// </summary>
	private void ProcessRoleDeathNotify(C0602_PlayerDeathNotifyMessage deathNotify)
	{
		ReLiveData.GetInstance().killerInfo = deathNotify.msg;
		ReLiveData.GetInstance().killerLevel = 0;
		ReLiveData.GetInstance().killerName = string.Empty;
		
		RoleCharacter.GetInstance().Die();
	}
	
	/// <summary>
	/// The equipment flag is the inverse of open, the wing flag follows open directly, and only the
	/// equipment change raises OnShowEquipMentChange.
	/// </summary>
	private void ProcessRoleChangeOutlet(C0603_RoleChangeBodyPartRespMessage msg)
	{
		switch(msg.type)
		{
			case ChangeBodyType.ROLE_BODY_EQUIPMENT:
				RoleCharacter.GetInstance().showEquipment = !msg.open;
				if(OnShowEquipMentChange != null)
					OnShowEquipMentChange();
				break;
			case ChangeBodyType.ROLE_BODY_WING:
				RoleCharacter.GetInstance().showWing = msg.open;
				break;
		}
	}

	/// <summary>
	/// For type 3 with a non-zero role id, the role's cached picture and its avatar and thumb URL
	/// entries are dropped.
	/// </summary>
	private void ProcessRoleForbidNotify(C0604_RoleForbidNotifyMessage msg)
	{
		if (msg.roleId != 0)
		{
			if (msg.type == 3)
			{
				PictureUtils.PictureUtils.RemovePictureByID(msg.roleId.ToString());
				AvatarService.RemoveRoleUrlDic(msg.roleId.ToString());
				ThumbService.RemoveRoleUrlDic(msg.roleId.ToString());
			}
		}
	}

	
	/// <summary>
	/// Clears every queue and index including curSceneNpcDic, then the manager's sprites, map buffs
	/// and organs.
	/// </summary>
	public void SceneResetSprite(bool bRemoveRole = false)
	{
		mNpcWaitingList.Clear();
		mWaitingNpcRefDic.Clear();
		curSceneNpcDic.Clear();
		
		mSpriteWaitingList.Clear();
		mWaitingSpriteRefDic.Clear();
		
		mInternalManager.ResetSceneSprite(bRemoveRole);
		MapBuffManager.GetInstance().DestroyAllMapBuff();
		ClearSceneOrgan();
	}
	
	/// <summary>
	/// Interrupts the current skill; a hitType of 0 also plays the hit animation.
	/// </summary>
	private void ProcessSkillInterruptMessage(C0309_SkillInterruptRespMessage notify)
	{
		XBActorCharacter pTarget = GetValidActor((XBActorType)notify.roleType, notify.roleId.ToString());
		
		if (pTarget != null && pTarget.combatController != null)
		{
			pTarget.combatController.Interupt();
			if (notify.hitType == 0)
			{
				pTarget.AnimBeHit(0);
			}
		}
	}
	
	/// <summary>
	/// A missing Monster, Chest or Player is dropped from the sprite queue; other types stay
	/// queued. Clearing the target is wrapped so an error there is logged and the death still
	/// proceeds.
	/// </summary>
	private void ProcessSpriteDeathMsg(C0402_NpcDeadNotifyMessage notify)
	{
		if (notify.item == null)
		{
			return;
		}
		for (int i = 0; i < notify.item.Count; i++)
		{
			XBActorCharacter _character = GetValidActor((XBActorType)notify.item[i].roleType, notify.item[i].npcId.ToString());
			
			if (_character == null)
			{
				if (notify.item[i].roleType == (int)XBActorType.Monster || notify.item[i].roleType == (int)XBActorType.Chest || notify.item[i].roleType == (int)XBActorType.Player)				//29寻路需求，角色要在地图有残留数据
				{
					GetInstance().RemoveSpriteFromWaiting(notify.item[i].npcId);
				}
				
				continue;
			}
			try
			{
				if (_character == RoleCharacter.GetInstance().Target)
				{
					RoleCharacter.GetInstance().SetTarget(null);
				}
			}
			catch (Exception e)
			{
				Debug.LogError(e);
			}
			_character.deadthActionFlag = notify.item[i].animationFlag;
			_character.Die();
		}
	}
	
	/// <summary>
	/// Updates the name colour and relation, then refreshes the sprite through the manager using
	/// the model's own type and id.
	/// </summary>
	private void ProcessSpriteRelationNotifyMessage(C0404_SpriteRelationNotifyMessage notify)
	{
		if (notify.item == null)
		{
			return;
		}
		for (int i = 0; i < notify.item.Count; i++)
		{
			XBActorCharacter _character = GetValidActor((XBActorType)notify.item[i].roleType, notify.item[i].spriteId.ToString());
			
			if (_character == null)
				continue;
			_character.ActorModel.characterData.hudNameColorType = notify.item[i].color;
			_character.ActorModel.Relation = (ACTOR_RELATION)notify.item[i].relation;
			ASteinCharacterBase f =   SteinCharacterManager.GetInstance().FindCharacter(_character.ActorModel.CharacterType,_character.ActorModel.RoleId);
			SteinCharacterManager.GetInstance().UpdateOneSprite(f);
		}
	}
	
	/// <summary>
	/// Stops only the waiting-list drain in FrameUpdate.
	/// </summary>
	public void Pause()
	{
		_isPause = true;
	}
	
	public void Resume()
	{
		_isPause = false;
	}
	
	/// <summary>
	/// Sends message 605 asking the server for this role's info.
	/// </summary>
	public void SendCheckPlayerDeath(int type, int roleID)
	{
		var req = new C0605_RoleInfoReqMessage();
		req.roleType = type;
		req.roleId = roleID;
		
		Notification renotification = GameServerHelper.GetInstance().GetMessage(605);
		renotification.SetData<C0605_RoleInfoReqMessage>(req);
		GameServerHelper.GetInstance().SendMessage(renotification);
	}
	
	/// <summary>
	/// Replaces all organs: each item gets a new GameObject under the effect node, with an identity
	/// local transform and layer 27. An item whose Init throws is logged and kept out of
	/// mOrganList.
	/// </summary>
	public void RefreshSceneOrgan(List<OrganChainItem> pList)
	{
		ClearSceneOrgan();
		
		for (int i = 0; i < pList.Count; i++)
		{
			GameObject organ = new GameObject("organ" + i);
			organ.transform.parent = SceneViewObject.GetInstance().effectNode;
			organ.transform.localPosition = Vector3.zero;
			organ.transform.localRotation = Quaternion.identity;
			organ.transform.localScale = Vector3.one;
			NGUITools.SetLayer(organ, 27);
			
			XBOrganCharacter _organCharacter = organ.AddComponent(typeof(XBOrganCharacter)) as XBOrganCharacter;
			try
			{
				_organCharacter.Init(pList[i]);
				mOrganList.Add(_organCharacter);
				_organCharacter.OnOrganBaseCompleteInvoke = OnOrganCompleteInvoke;
			}
			catch (Exception e)
			{
				Debug.LogError(e);
			}
		}
	}

	/// <summary>
	/// Activates every organ with this chain id, not only the first one.
	/// </summary>
	public void ActiveOtherOrgan(int id)
	{
		for (int i = 0; i < mOrganList.Count; i++)
		{
			if (mOrganList[i].mOrgenInfo.chainId == id)
			{
				mOrganList[i].ActiveOrgan();
			}
		}
	}
	
	/// <summary>
	/// Each organ is released and then removed. If Release throws, the index moves past it and that
	/// organ stays in the list, which lets the loop end.
	/// </summary>
	public void ClearSceneOrgan()
	{
		int i = 0;
		
		while (mOrganList.Count > i)
		{
			try
			{
				mOrganList[i].Release();
				mOrganList.RemoveAt(i);
			}
			catch (Exception)
			{
				
				++i;
			}
		}
	}
	
	/// <summary>
	/// Passes the event id to every organ on the reported chain.
	/// </summary>
	public void RefreshOrganServer(C1252_OrganReportServerRespMessage pMsg)
	{
		for (int i = 0; i < mOrganList.Count; i++)
		{
			if (mOrganList[i].mOrgenInfo.chainId == pMsg.chainId)
			{
				mOrganList[i].OrganReportServerResp(pMsg.eventId);
			}
		}
	}
	
	/// <summary>
	/// Forwards only successful completions, with the chain id and the phase's item id.
	/// </summary>
	public void OnOrganCompleteInvoke(OrganBase pOrgan, bool bSuccess)
	{
		
		if (pOrgan != null)
		{
			if (OnOrganItemCompleteInvoke != null&&bSuccess==true)
			{
				OnOrganItemCompleteInvoke(pOrgan.mChainId, pOrgan.mOrganPhaseItem.baseItem.itemId);
			}
		}
	}
}
