/*
 * Keeps the client-side state of the player's shape-shifting souls in one shared instance: the
 * owned souls keyed by instance ID, which soul is fighting and which is selected, the elixir list,
 * verve level and targets, skill-upgrade costs and group points. Server messages come in through
 * Init and the Update*, Transform and Refresh* handlers, which overwrite the cached items and then
 * raise the Stein delegates so the UI can redraw. Outgoing requests for fight, transform and the
 * skill panel are sent as numbered messages through GameServerHelper. Red-point flags are
 * recomputed after each change and whenever RoleCharacter raises tokenAndGoodsChangeSimpleEvt. Two
 * SteinTimer countdowns drive the transform cooldown and the transform duration, and Init must run
 * first because several methods read mSouls without a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using ProtoCommon;
using ProtoGoods;
using ProtoGoodsCommon;
using ProtoShapeShifting;
using ProtoSkill;
using Albenor.Commons;
using Albenor.Commons.Network;
using UnityEngine;

public class SoulManager
{
	public int OpenLevl = 70;

	/// <summary>
	/// Configuration key under which CheckSoulActiveAlready stores the list of fighting instance
	/// IDs it has already seen.
	/// </summary>
	private const string SOUL_TRANSFORM_SAVE = "ssss_save_soul_tranformed";

	//最大魂力等级
	public static int MAX_VERVE_LEVEL = 10;

	/// <summary>
	/// Plain int constants 1 through 5 grouped in a nested class instead of an enum, so they
	/// compare directly with int fields.
	/// </summary>
	public class FiveElements
	{
		public const int Five_Jin = 1;
		public const int Five_Mu = 2;
		public const int Five_Shui = 3;
		public const int Five_Huo = 4;
		public const int Five_Tu = 5;
	}

	/// <summary>
	/// Created lazily by GetInstance; the public constructor can still create extra instances that
	/// never get the goods-change subscriptions.
	/// </summary>
	private static SoulManager mInstance = null;

	/// <summary>
	/// Null until Init and null again after Clear; Init and Add insert entries in QualityCompare
	/// order.
	/// </summary>
	public Dictionary<string, ShapeShiftingItem> mSouls = null;

	public string mHelpText;

	//正在设置中或使用中的幻灵实例ID
	public string mFightInstanceID;

	//选中查看幻灵实例的ID
	public string mSelectInstanceID;

	public Dictionary<int, ShapeShiftingElixirSuitItem> suitdiclook = new Dictionary<int, ShapeShiftingElixirSuitItem>();
	public Dictionary<int, ShapeShiftingElixirItem> exlidiclook = new Dictionary<int, ShapeShiftingElixirItem>();
	/// <summary>
	/// Rebuilt by IntrenCompar and keyed by elixirId, so two elixirs with the same ID make
	/// Dictionary.Add throw ArgumentException.
	/// </summary>
	public Dictionary<int, ShapeShiftingElixirItem> exlidic = new Dictionary<int, ShapeShiftingElixirItem>();

	/// <summary>
	/// Refilled by IntrenCompar in QualityIntrenCompare order; InternRedStart and InternRed read
	/// and update it in place.
	/// </summary>
	public List<ShapeShiftingElixirItem> elixirDataItems = new List<ShapeShiftingElixirItem>();

	//界面通知
	public SteinSimpleDele OnBattleScoreChange;
	/// <summary>
	/// Every notification is invoked only after a null check, so one with no listener is skipped;
	/// several of them fire only when the changed soul is the selected one.
	/// </summary>
	public SteinSimpleDele OnLevelChange;
	public SteinSimpleDele OnLevelExpChange;
	public SteinSimpleDele OnAttriChange;
	public SteinSimpleDele OnAttriAddChange;
	public SteinSimpleDele OnSkillChange;
	public SteinSimpleDele OnActive;
	public SteinSimpleDele OnStarChange;
	/// <summary>
	/// Raised after each of the three red-point recomputations: level-up, star-up and skill
	/// consume.
	/// </summary>
	public SteinSimpleDele OnRedPointRefresh;

	//角色技能替换信息
	public int mRoleSoulChangeSkillID;

	//中间是否有达成数量
	private int ifact = 0;

	public Dictionary<int, SoulInterIndexAndInstanceId> elixirdic = new Dictionary<int, SoulInterIndexAndInstanceId>();
	/// <summary>
	/// Raised by InternRed after condition progress has been copied in, and before the red point is
	/// recomputed.
	/// </summary>
	public SteinSimpleDele OnInternRed;

	public Dictionary<int, ShapeShiftingElixirSuitItem> suitdic = new Dictionary<int, ShapeShiftingElixirSuitItem>();

	#region 变身

	//变身所处状态
	//0:无 1:变身 
	private int tranformState;

	//变身CD倒计时
	private SteinTimer mTransformTimer;

	//变身时间倒计时
	private SteinTimer mTransformPersistTimer;

	/// <summary>
	/// Receives the whole seconds left on the transform cooldown, or -1 when there is no cooldown
	/// to show.
	/// </summary>
	public SteinIntDele OnTransformCDChange;

	/// <summary>
	/// Receives the seconds left in the current transform as a float, or -1 when not transformed or
	/// when the transform has ended.
	/// </summary>
	public SteinFloatDele OnTransformPersistChange;

	#endregion

	#region 魂力
	// Verve Start

	//魂力数据原件 服务端使用
	private ShapeShiftingVerveItem mVerveItem = null;

	//魂力等级数据
	private Dictionary<int, ShapeShiftingVerveDataItem> mVerveDataDic;

	//当前魂力等级
	private int mVerveLevel;

	//魂力目标
	private Dictionary<int, ShapeShiftingTargetItem> mVerveTargetDic;

	//魂力商店ID
	private int mShopID;

	//自动使用微量灵元
	private bool misAutoGatherSoul;

	//过阶返回详情
	private string mUpgradeResultDetail;


	//使用魂灵的光晕
	private ShapeItem mLightModel;

	// Verve End

	//幻灵技能消耗刷新
	public SteinSimpleDele OnSkillConsumeChange;

	#endregion

	#region 提升失败的幻灵ID
	// GatherFail Start
	private List<string> mGatherFailList = new List<string>();
	// GatherFail End
	#endregion

	#region 幻灵技能消耗
	// Soul Skill Consume Start
	// 幻灵技能消耗
	private List<ShapeShiftingSkillItem> mSkillConsume = new List<ShapeShiftingSkillItem>();
	// Soul Skill Consume End
	#endregion

	#region 协战
	private List<ShapeShitingGroupPointItem> mGroupPointItems = new List<ShapeShitingGroupPointItem>();
	#endregion
	public SoulManager()
	{
	}

	#region Common Methods
	/// <summary>
	/// On the first call, the three red-point refreshers are subscribed to
	/// tokenAndGoodsChangeSimpleEvt, so any change to bag goods or tokens recomputes them without a
	/// server message.
	/// </summary>
	public static SoulManager GetInstance()
	{
		if (mInstance == null)
		{
			mInstance = new SoulManager();
			RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += new SteinSimpleDele(mInstance.OnLevelUpPointRefresh);
			RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += new SteinSimpleDele(mInstance.OnStarUpPointRefresh);
			RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += new SteinSimpleDele(mInstance.OnSkillConsumePointRefresh);
		}
		return mInstance;
	}

	public void Init(C2910_ShapeShiftingNotifyMessage msg)
	{
		// A null snapshot returns early and leaves the previous state as it was.
		if (msg == null)
		{
			return;
		}
		// Both timers are stopped and unsubscribed before they are dropped, so a pending tick
		// cannot call back into state that is being rebuilt.
		if (mTransformPersistTimer != null)
		{
			mTransformPersistTimer.StopTimer();
			mTransformPersistTimer.OnSteinTimerEvent -= RefreshPersistTimeout;
			mTransformPersistTimer = null;
		}

		if (mTransformTimer != null)
		{
			mTransformTimer.StopTimer();
			mTransformTimer.OnSteinTimerEvent -= RefreshTimeout;
			mTransformTimer = null;
		}

		mFightInstanceID = string.Empty;
		tranformState = 0;
		mSelectInstanceID = string.Empty;
		mSouls = new Dictionary<string, ShapeShiftingItem>();
		// Sorts the message's own list in place, so index 0 afterwards is the soul with the
		// highest quality, and then the highest upgrade level.
		msg.shapeShiftingItems.Sort(QualityCompare);
		for (int i = 0; i < msg.shapeShiftingItems.Count; i++)
		{
			mSouls.Add(msg.shapeShiftingItems[i].instanceId, msg.shapeShiftingItems[i]);
			// State 1 marks the soul that is fighting. If several arrive with state 1, the last
			// one wins, and the skill list is rebuilt and OnActive raised once for each of them.
			if (msg.shapeShiftingItems[i].state == 1)
			{
				mFightInstanceID = msg.shapeShiftingItems[i].instanceId;
				mSelectInstanceID = msg.shapeShiftingItems[i].instanceId;
				SetRoleSoulSkillList();
				if (OnActive != null)
				{
					OnActive();
				}
			}
		}
		// When no soul is fighting, Fight only sends a request for the first sorted soul, so
		// mFightInstanceID stays empty here. In the other branch, an empty soul list passes an
		// empty ID, which RequestSkillConsume ignores.
		if (string.IsNullOrEmpty(mFightInstanceID) && msg.shapeShiftingItems.Count >= 1)
		{
			// 默认展示幻灵列表第一个幻灵
			Fight(msg.shapeShiftingItems[0].instanceId);
			mSelectInstanceID = msg.shapeShiftingItems[0].instanceId;
		}
		else
		{
			RequestSkillConsume(mFightInstanceID);
		}
		mHelpText = msg.help;
		mLightModel = msg.verveLightShapeItem;
		// Runs before RefreshVerve stores the new verve level. RefreshVerve then calls
		// OnPointRefresh again, and that second pass uses the new level.
		OnPointRefresh();
		RefreshVerve(msg.verveItem);
	}

	/// <summary>
	/// Drops souls, help text, verve data and the gather-fail list; the timers, the fight and
	/// select IDs and the elixir collections are not touched here.
	/// </summary>
	public void Clear()
	{
		if (mSouls != null)
		{
			mSouls.Clear();
		}
		mSouls = null;
		mHelpText = null;
		ClearVerve();
		ClearGatherFailList();
	}

	#region 灵元
	/// <summary>
	/// Copies into a new list first because IntrenCompar clears elixirDataItems before reading its
	/// argument; passing elixirDataItems itself would empty it before the loop ran.
	/// </summary>
	public void SetUpdatList()
	{
		List<ShapeShiftingElixirItem> elixir = new List<ShapeShiftingElixirItem>();
		elixir.AddRange(GetInstance().elixirDataItems);
		IntrenCompar(elixir);

	}
	/// <summary>
	/// Rebuilds exlidic and elixirDataItems from the given list after sorting it. Inactive elixirs
	/// (active == 0) are counted into ifact. Red point 84 is switched off, and when ifact is
	/// positive, InternRedStart is hooked to goods changes and run once.
	/// </summary>
	public void IntrenCompar(List<ShapeShiftingElixirItem> elixir)
	{

		exlidic.Clear();
		elixirDataItems.Clear();
		List<ShapeShiftingElixirItem> sumElixirList = new List<ShapeShiftingElixirItem>();
		sumElixirList.Clear();

		elixir.Sort(QualityIntrenCompare);


		for (int i = 0; i < elixir.Count; i++)
		{
			exlidic.Add(elixir[i].elixirId, elixir[i]);
			if (elixir[i].active == 0)
			{

				ifact++;

			}
		}
		elixirDataItems.AddRange(elixir);
		RedPointSystem.GetInstance().OnRedPointNomrmalChange(84, false, null);


		if (ifact > 0)
		{
			RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += mInstance.InternRedStart;
			//判断开始创建
			InternRedStart();
		}


	}

	/// <summary>
	/// Sorts by active, then quality, then level, each in descending order. For example, an active
	/// quality-3 elixir comes before an inactive quality-5 one, and among equally active ones
	/// quality 5 comes before quality 3.
	/// </summary>
	public int QualityIntrenCompare(ShapeShiftingElixirItem a, ShapeShiftingElixirItem b)
	{
		if (b.active == a.active)
		{
			if (b.quality == a.quality)
			{
				return b.level.CompareTo(a.level);
			}
			return b.quality.CompareTo(a.quality);
		}
		return b.active.CompareTo(a.active);
	}
	/// <summary>
	/// 红点条件判定
	/// </summary>
	public void InternRedStart()
	{

		// Returns at the first inactive elixir that qualifies and sets red point 84 on. An elixir
		// with conditions qualifies when all of them are met; one without conditions qualifies
		// when every goods count and token value strictly exceeds its requirement. An empty list
		// makes no call at all, so the red point keeps its last value.
		for (int i = 0; i < elixirDataItems.Count; i++)
		{

			ShapeShiftingElixirItem elixirItem = elixirDataItems[i];
			if (elixirItem.active == 0)
			{
				if (elixirItem.condItems.Count > 0)
				{
					int mInteger = 0;
					for (int j = 0; j < elixirItem.condItems.Count; j++)
					{
						if (elixirItem.condItems[j].meetCond)
						{
							mInteger += 1;
						}
						// mInteger reaches the condition count only once every condition has been
						// counted, so this fires only when all are met. For example, 3 conditions
						// with 2 met never light the red point.
						if (mInteger >= elixirItem.condItems.Count)
						{
							RedPointSystem.GetInstance().OnRedPointNomrmalChange(84, true, null);
							return;
						}
					}
				}
				else
				{
					int mInger = 0;
					// An elixir with no conditions and no liteItems can never qualify.
					if (elixirItem.liteItems != null)
					{
						for (int k = 0; k < elixirItem.liteItems.goodses.Count; k++)
						{
							int debrisValue = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(elixirItem.liteItems.goodses[k].goodsId, false, false);
							// The comparison is strict: needing 5 pieces and holding exactly 5
							// does not count; holding 6 does.
							if (debrisValue > elixirItem.liteItems.goodses[k].number)
							{
								mInger += 1;
							}
						}
						for (int l = 0; l < elixirItem.liteItems.tokens.Count; l++)
						{
							int i2 = MoneyManager.getInstance().GetMoneyValueByType(elixirItem.liteItems.tokens[l].type);
							if (i2 > elixirItem.liteItems.tokens[l].num)
							{
								mInger += 1;
							}
						}
						if (mInger >= (elixirItem.liteItems.goodses.Count + elixirItem.liteItems.tokens.Count))
						{
							RedPointSystem.GetInstance().OnRedPointNomrmalChange(84, true, null);
							return;
						}
					}
				}
			}
			// Runs for every item that did not return, so red point 84 is set off repeatedly until
			// an item qualifies.
			RedPointSystem.GetInstance().OnRedPointNomrmalChange(84, false, null);
		}

	}
	/// <summary>
	/// For each elixir in the message, copies meetCond and progressCur by index into the local
	/// elixir with the same elixirId. The message's condition list must be at least as long as the
	/// local one, or the index throws ArgumentOutOfRangeException. An empty message returns before
	/// OnInternRed is raised.
	/// </summary>
	public void InternRed(C2954_ShapeShiftingElixirCondNotifyMessage pmg)
	{
		if (pmg.allCondItems.Count <= 0)
		{
			return;
		}
		for (int i = 0; i < pmg.allCondItems.Count; i++)
		{
			for (int k = 0; k < elixirDataItems.Count; k++)
			{
				if (pmg.allCondItems[i].elixirId == elixirDataItems[k].elixirId)
				{
					for (int j = 0; j < elixirDataItems[k].condItems.Count; j++)
					{
						elixirDataItems[k].condItems[j].meetCond = pmg.allCondItems[i].condItems[j].meetCond;
						elixirDataItems[k].condItems[j].progressCur = pmg.allCondItems[i].condItems[j].progressCur;
					}
				}
			}

		}

		if (OnInternRed != null)
		{
			OnInternRed();
		}
		InternRedStart();
	}
	#endregion

	/// <summary>
	/// Collects souls that have at least one elixir entry and sorts them with QualityCompare;
	/// mSouls must already be set by Init.
	/// </summary>
	public List<ShapeShiftingItem> GetCanElixirUpSoulList()
	{
		List<ShapeShiftingItem> valueArray = new List<ShapeShiftingItem>();
		foreach (string key in mSouls.Keys)
		{
			ShapeShiftingItem mSoulitem = mSouls[key];
			if (mSoulitem.elixirDataItems.Count > 0)
			{
				valueArray.Add(mSouls[key]);
			}
		}
		valueArray.Sort(QualityCompare);
		return valueArray;
	}

	/// <summary>
	/// Orders by quality descending, then by upgrade level descending. For example, quality 4 at
	/// level 10 comes before quality 4 at level 6, and both come before quality 3 at any level.
	/// </summary>
	public int QualityCompare(ShapeShiftingItem a, ShapeShiftingItem b)
	{
		if (b.quality == a.quality)
		{
			return b.upgradeItem.upgradeLevel.CompareTo(a.upgradeItem.upgradeLevel);
		}
		return b.quality.CompareTo(a.quality);
	}

	/// <summary>
	/// Returns 0 when no soul is fighting or its ID is unknown; otherwise returns the soul's
	/// shapeId, not its instance ID.
	/// </summary>
	public int GetFightID()
	{
		ShapeShiftingItem fightSoul = GetFightSoul();
		if (fightSoul == null)
		{
			return 0;
		}
		return fightSoul.shapeId;
	}

	public ShapeShiftingItem GetFightSoul()
	{
		return GetSoul(mFightInstanceID);
	}

	public ShapeShiftingItem GetSelectSoul()
	{
		return GetSoul(mSelectInstanceID);
	}

	/// <summary>
	/// Returns null when there are no souls or the ID is unknown. With souls present, a null ID
	/// makes ContainsKey throw ArgumentNullException.
	/// </summary>
	public ShapeShiftingItem GetSoul(string instanceID)
	{
		if (mSouls == null || mSouls.Count <= 0)
		{
			return null;
		}

		if (mSouls.ContainsKey(instanceID))
		{
			return mSouls[instanceID];
		}
		return null;
	}

	public int GetSoulCount()
	{
		if (mSouls != null && mSouls.Count >= 0)
		{
			return mSouls.Count;
		}
		return 0;
	}

	/// <summary>
	/// Rebuilds the whole dictionary so new entries land in sorted order. If the soul's instanceId
	/// already exists, both copies are sorted, and the one that sorts later overwrites the other
	/// through the indexer.
	/// </summary>
	public void Add(ShapeShiftingItem soul)
	{
		List<ShapeShiftingItem> list = new List<ShapeShiftingItem>();
		foreach (string key in mSouls.Keys)
		{
			list.Add(mSouls[key]);
		}
		list.Add(soul);
		list.Sort(QualityCompare);
		mSouls.Clear();
		for (int i = 0; i < list.Count; i++)
		{
			mSouls[list[i].instanceId] = list[i];
		}
	}

	/// <summary>
	/// Only overwrites an existing entry; a soul with an unknown ID is ignored rather than added.
	/// </summary>
	public void Replace(ShapeShiftingItem soul)
	{
		ShapeShiftingItem shapeShiftingItem = GetSoul(soul.instanceId);
		if (shapeShiftingItem == null)
		{
			return;
		}
		mSouls[soul.instanceId] = soul;
	}

	/// <summary>
	/// Only when the last soul is removed does it clear the fight ID, stop both timers, send -1 to
	/// both countdown notifications and raise OnActive.
	/// </summary>
	public void Remove(string instanceID)
	{
		mSouls.Remove(instanceID);
		if (mSouls.Count <= 0)
		{
			mFightInstanceID = string.Empty;
			if (mTransformPersistTimer != null)
			{
				mTransformPersistTimer.StopTimer();
				mTransformPersistTimer.OnSteinTimerEvent -= RefreshPersistTimeout;
			}

			if (mTransformTimer != null)
			{
				mTransformTimer.StopTimer();
				mTransformTimer.OnSteinTimerEvent -= RefreshTimeout;
			}

			if (OnTransformCDChange != null)
			{
				OnTransformCDChange(-1);
			}

			if (OnTransformPersistChange != null)
			{
				OnTransformPersistChange(-1);
			}

			if (OnActive != null)
			{
				OnActive();
			}
		}
	}

	public void UpdateLock(string instanceID, bool isLock)
	{
		ShapeShiftingItem targetShape = GetSoul(instanceID);
		if (targetShape == null)
		{
			return;
		}
		targetShape.@lock = isLock;
	}

	/// <summary>
	/// The new soul is marked state 1 before GetFightSoul fetches the previous fight soul and marks
	/// it 0. The ID is switched next, then transform skills are rebuilt and skill costs requested
	/// for the new soul.
	/// </summary>
	public void UpdateFight(string instanceID)
	{
		ShapeShiftingItem shapeShiftingItem = GetSoul(instanceID);
		if (shapeShiftingItem == null)
		{
			return;
		}
		shapeShiftingItem.state = 1;
		shapeShiftingItem = GetFightSoul();
		if (shapeShiftingItem != null)
		{
			shapeShiftingItem.state = 0;
		}
		mFightInstanceID = instanceID;

		SetRoleSoulSkillList();

		if (OnActive != null)
		{
			OnActive();
		}
		RequestSkillConsume(mFightInstanceID);
	}

	/// <summary>
	/// A null upgradeItem means a progress-only update: only progress is stored and only
	/// OnLevelExpChange fires. A full update replaces battle score and upgrade data and recomputes
	/// red points, which are based on the fight soul. Notifications go out only when this soul is
	/// the selected one.
	/// </summary>
	public void UpdateLevelup(C2911_ShapeShiftingUpgradeRespMessage msg)
	{
		ShapeShiftingItem soul = GetSoul(msg.instanceId);
		if (soul == null)
		{
			return;
		}
		if (msg.upgradeItem == null)
		{
			soul.upgradeItem.progress = msg.progress;
			if (!mSelectInstanceID.Equals(msg.instanceId))
			{
				return;
			}
			if (OnLevelExpChange != null)
			{
				OnLevelExpChange();
			}
			return;
		}
		soul.battleScore = msg.battleScore;
		soul.upgradeItem = msg.upgradeItem;
		OnLevelUpPointRefresh();
		OnStarUpPointRefresh();
		if (!mSelectInstanceID.Equals(msg.instanceId))
		{
			return;
		}
		if (OnBattleScoreChange != null)
		{
			OnBattleScoreChange();
		}
		if (OnLevelChange != null)
		{
			OnLevelChange();
		}
		if (OnAttriChange != null)
		{
			OnAttriChange();
		}
	}

	/// <summary>
	/// Like UpdateLevelup, but a null upgradeItem stores nothing. A full update also copies
	/// qualityItem and takes shapeCdTime from it, which Transform does not use; Transform reads the
	/// cooldown from its own message.
	/// </summary>
	public void UpdateQuality(C2912_ShapeShiftingQualityRespMessage msg)
	{
		ShapeShiftingItem soul = GetSoul(msg.instanceId);
		if (soul == null)
		{
			return;
		}
		if (msg.upgradeItem == null)
		{
			if (!mSelectInstanceID.Equals(msg.instanceId))
			{
				return;
			}
			if (OnLevelExpChange != null)
			{
				OnLevelExpChange();
			}
			return;
		}
		soul.battleScore = msg.battleScore;
		soul.upgradeItem = msg.upgradeItem;
		soul.qualityItem = msg.qualityItem;
		soul.shapeCdTime = msg.qualityItem.shapeCdTime;
		OnLevelUpPointRefresh();
		OnStarUpPointRefresh();
		if (!mSelectInstanceID.Equals(msg.instanceId))
		{
			return;
		}
		if (OnBattleScoreChange != null)
		{
			OnBattleScoreChange();
		}
		if (OnStarChange != null)
		{
			OnStarChange();
		}
	}

	/// <summary>
	/// Counts souls at or above the level. For example, upgrade levels 8, 10 and 12 with level 10
	/// give 2.
	/// </summary>
	public int GetSoulNumByLevel(int level)
	{
		int num = 0;
		foreach (string key in mSouls.Keys)
		{
			if (mSouls[key].upgradeItem.upgradeLevel >= level)
			{
				num++;
			}
		}
		return num;
	}

	/// <summary>
	/// Clamps the grade into 1..5 before building the key, so 0 gives "Grade1" and 7 gives
	/// "Grade5".
	/// </summary>
	public string GetQualityStr(int grade)
	{
		if (grade <= 1)
		{
			grade = 1;
		}
		else if (grade > 5)
		{
			grade = 5;
		}
		return "Grade" + grade;
	}
	/// <summary>
	/// Looks up a UI language string by adding a fixed base to the key.
	/// </summary>
	public string GetSoulQualityString(int key)
	{
		int TransformQualityBase = 1000727;
		return GameUILangDataForm.GetInstance().GetString(key + TransformQualityBase);
	}


	#endregion

	/// <summary>
	/// Only sends message 2916 with the instance ID; no local state is changed here.
	/// </summary>
	public void Fight(string instanceID)
	{
		C2916_ShapeShiftingHaunterReqMessage c2916_ShapeShiftingHaunterReqMessage = new C2916_ShapeShiftingHaunterReqMessage();
		c2916_ShapeShiftingHaunterReqMessage.instanceId = instanceID;
		Notification message = GameServerHelper.GetInstance().GetMessage(2916);
		message.SetData(c2916_ShapeShiftingHaunterReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);

	}

	/// <summary>
	/// Returns false only for the fighting soul while it is transformed; any other soul returns
	/// true.
	/// </summary>
	public bool CanMix(string instanceID)
	{
		if (instanceID.Equals(mFightInstanceID) && InTransform)
		{
			return false;
		}
		return true;
	}

	public bool InTransform
	{
		get
		{
			return tranformState == 1;
		}
	}

	/// <summary>
	/// actionTime is in milliseconds. For example, 2500 gives 2.5 seconds. When no soul is fighting
	/// or actionTime is 0, the value defaults to 8 seconds.
	/// </summary>
	public float SoulActionTime
	{
		get
		{
			if (string.IsNullOrEmpty(mFightInstanceID))
			{
				return 8F;
			}
			ShapeShiftingItem fightSoul = GetFightSoul();
			if (fightSoul != null && fightSoul.actionTime != 0)
			{
				return fightSoul.actionTime / 1000f;
			}
			return 8F;
		}
	}

	/// <summary>
	/// Requires a fighting soul, no active transform and no running cooldown timer.
	/// </summary>
	public bool CanTransform()
	{
		if (string.IsNullOrEmpty(mFightInstanceID))
		{
			return false;
		}
		if (InTransform)
		{
			return false;
		}
		if (mTransformTimer != null && mTransformTimer.IsCounting)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Checks, in this order, that a soul is fighting, that the role is not jumping, swimming, in
	/// state 282854 or dead, and that no cooldown is running. Then it either sends the transform
	/// request directly or casts the configured transform skill.
	/// </summary>
	public void DoChangeSoul()
	{
		if (string.IsNullOrEmpty(mFightInstanceID))
		{
			AlertHelper.Text(ManualLangCommon.GetString(55038), 3f);
			return;
		}
		if (RoleCharacter.GetInstance().QuestJump)
		{
			return;
		}
		if (RoleCharacter.GetInstance().InSwim)
		{
			return;
		}
		if (RoleCharacter.GetInstance().HaveState(282854))
		{
			return;
		}
		if (RoleCharacter.GetInstance().IsDead)
		{
			return;
		}
		// The cooldown alert applies only when not transformed, so leaving a transform is never
		// blocked by the cooldown.
		if ((tranformState == 0) && mTransformTimer != null && mTransformTimer.IsCounting)
		{
			AlertHelper.Text(ManualLangCommon.GetString(55039), 3f);
			return;
		}
		// Runs before either path, so quest progress is interrupted even when the skill lookup
		// below fails.
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.operatBreakProgress);

		// 魂灵变身技能是否存在
		if (tranformState == 1 || RoleCharacter.GetInstance().InCombat || mRoleSoulChangeSkillID == 0 || SteinSceneManager.GetInstance().soulNoCG)
		{
			this.SendChangeSoul();
		}
		else
		{
			// 魂灵技能存在，使用技能变身
			ShapeShiftingItem fightSoul = GetFightSoul();
			if (this.tranformState == 1 && this.mTransformPersistTimer != null && this.mTransformPersistTimer.IsCounting)
			{
				if (fightSoul.shapePersistTime / 1000f - this.mTransformPersistTimer.LeftTime < fightSoul.shapeIntervalTime / 1000f)
				{
					return;
				}
			}
			// Looks the skill up in the normal skill list; when it is missing, an alert shows the
			// text with the skill ID appended and nothing is sent.
			XBSkillInfo skill = RoleCharacter.GetInstance().RolePlayer.GetSkillList(GameRolePlayer.SkillListType.NormalSkill).GetSkill(mRoleSoulChangeSkillID);
			if (skill == null)
			{
				AlertHelper.Text(ManualLangCommon.GetString(1001092) + mRoleSoulChangeSkillID, 3f);
				return;
			}
			RoleCharacter.GetInstance().RoleCombatController.UseSkill(skill.id);
		}

	}

	/// <summary>
	/// Requests the opposite of the current state: 0 becomes 1 and 1 becomes 0. A fighting soul
	/// must exist, because its instanceId is read without a null check.
	/// </summary>
	public void SendChangeSoul(bool bForce = false)
	{
		ShapeShiftingItem fightSoul = GetFightSoul();

		C2913_ShapeShiftingReqMessage c2913_ShapeShiftingReqMessage = new C2913_ShapeShiftingReqMessage();
		c2913_ShapeShiftingReqMessage.instanceId = fightSoul.instanceId;
		c2913_ShapeShiftingReqMessage.state = (tranformState == 0 ? 1 : 0);
		c2913_ShapeShiftingReqMessage.force = bForce;
		Notification message = GameServerHelper.GetInstance().GetMessage(2913);
		message.SetData(c2913_ShapeShiftingReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	/// <summary>
	/// Sends a forced request only while transformed; otherwise does nothing.
	/// </summary>
	public void CancleChangeSoul()
	{
		if (tranformState != 0)
		{
			SendChangeSoul(true);
		}
	}


	/// <summary>
	/// Rewrites each outward item's id in place through RoleViewReplace; a null shape is skipped.
	/// </summary>
	void SetSoulShange(ShapeItem pShapeItem)
	{
		if (pShapeItem != null)
		{
			foreach (RoleOutwardItem roleOutwardItem in pShapeItem.items)
			{
				roleOutwardItem.id = RoleViewReplace.GetInstance().GetReplaceRoleViewID(roleOutwardItem.id);
			}
		}
	}

	/// <summary>
	/// Stores the server state and stops both timers first. With no fight soul it returns there,
	/// with the state stored but no timers and no notifications.
	/// </summary>
	public void Transform(C2913_ShapeShiftingRespMessage pMsg)
	{
		tranformState = pMsg.state;
		if (mTransformPersistTimer != null)
		{
			mTransformPersistTimer.StopTimer();
			mTransformPersistTimer.OnSteinTimerEvent -= RefreshPersistTimeout;
		}

		if (mTransformTimer != null)
		{
			mTransformTimer.StopTimer();
			mTransformTimer.OnSteinTimerEvent -= RefreshTimeout;
		}

		ShapeShiftingItem fightsoul = GetFightSoul();
		if (fightsoul == null)
		{
			return;
		}

		// Transforming starts a countdown for the soul's shapePersistTime, converted from
		// milliseconds to seconds with 0.05-second ticks, and reports the cooldown as -1.
		if (tranformState == 1)
		{
			mTransformPersistTimer = SteinTimer.GenerateCountDownTimer();
			mTransformPersistTimer.OnSteinTimerEvent += RefreshPersistTimeout;
			mTransformPersistTimer.StartTimer(fightsoul.shapePersistTime / 1000f, 0.05f);

			if (OnTransformCDChange != null)
			{
				OnTransformCDChange(-1);
			}

			if (OnTransformPersistChange != null)
			{
				OnTransformPersistChange(fightsoul.shapePersistTime / 1000f);
			}
		}
		else
		{
			// Ending a transform starts a cooldown only for a positive shapeCdTime, ticking once
			// per second. The notified value uses integer division, so 15500 ms shows as 15.
			if (pMsg.shapeCdTime > 0)
			{
				mTransformTimer = SteinTimer.GenerateCountDownTimer();
				mTransformTimer.OnSteinTimerEvent += RefreshTimeout;
				mTransformTimer.StartTimer(pMsg.shapeCdTime / 1000f, 1);
			}

			if (OnTransformCDChange != null)
			{
				OnTransformCDChange(pMsg.shapeCdTime / 1000);
			}
			if (OnTransformPersistChange != null)
			{
				OnTransformPersistChange(-1);
			}
		}
	}

	/// <summary>
	/// Acts only while transformed with a positive shapeCdTime and an existing persist timer. It
	/// restarts the persist countdown with that value cast to float and reports it.
	/// </summary>
	public void RefreshTransformCD(C2928_ShapeShiftingCdNotifyMessage pMsg)
	{
		if (tranformState == 1 && pMsg.shapeCdTime > 0 && mTransformPersistTimer != null)
		{
			ShapeShiftingItem fightsoul = GetFightSoul();
			mTransformPersistTimer.StopTimer();
			mTransformPersistTimer.OnSteinTimerEvent -= RefreshPersistTimeout;

			mTransformPersistTimer = SteinTimer.GenerateCountDownTimer();
			mTransformPersistTimer.OnSteinTimerEvent += RefreshPersistTimeout;
			mTransformPersistTimer.StartTimer((float)pMsg.shapeCdTime, 0.05f);

			if (OnTransformPersistChange != null)
			{
				OnTransformPersistChange((float)pMsg.shapeCdTime);
			}
		}
	}

	/// <summary>
	/// On each tick, LeftTime is truncated to int, so 4.7 seconds shows as 4. On stop, it
	/// unsubscribes itself and reports -1.
	/// </summary>
	public void RefreshTimeout(SteinTimerEvent eventType, float[] paramArray)
	{
		if (eventType == SteinTimerEvent.TimerEvent)
		{
			int left = (int)mTransformTimer.LeftTime;
			if (OnTransformCDChange != null)
			{
				OnTransformCDChange(left);
			}
		}
		else if (eventType == SteinTimerEvent.TimerStop)
		{
			mTransformTimer.OnSteinTimerEvent -= RefreshTimeout;
			if (OnTransformCDChange != null)
			{
				OnTransformCDChange(-1);
			}
		}
	}

	/// <summary>
	/// Same pattern as RefreshTimeout, but it passes the float LeftTime unrounded for the
	/// 0.05-second display.
	/// </summary>
	public void RefreshPersistTimeout(SteinTimerEvent eventType, float[] paramArray)
	{
		if (eventType == SteinTimerEvent.TimerEvent)
		{
			if (OnTransformPersistChange != null)
			{
				OnTransformPersistChange(mTransformPersistTimer.LeftTime);
			}
		}
		else if (eventType == SteinTimerEvent.TimerStop)
		{

			mTransformPersistTimer.OnSteinTimerEvent -= RefreshPersistTimeout;
			if (OnTransformPersistChange != null)
			{
				OnTransformPersistChange(-1);
			}
		}
	}

	/// <summary>
	/// Clears the role's transform skill list and refills it from the fighting soul's skills, with
	/// its group policy as the only entry. A remaining cooldown starts the countdown timer. The
	/// fighting soul must exist, because it is dereferenced without a check.
	/// </summary>
	private void SetRoleSoulSkillList()
	{
		ShapeShiftingItem fightSoul = GetFightSoul();

		XBSkillList skillList = RoleCharacter.GetInstance().RolePlayer.GetSkillList(GameRolePlayer.SkillListType.TransformSkill);
		skillList.Clear();
		foreach (RoleSkillItem item in fightSoul.shapeSkillItemList)
		{
			XBSkillInfo skill = new XBSkillInfo(item);
			RoleCharacter.GetInstance().AddSkill(GameRolePlayer.SkillListType.TransformSkill, skill);
		}
		List<SkillGroupPolicyItem> skilllist = new List<SkillGroupPolicyItem>();
		skilllist.Add(fightSoul.skillGroupPolicyItem);
		RoleCharacter.GetInstance().RolePlayer.SetSkillGroupPolicy(GameRolePlayer.SkillListType.TransformSkill, skilllist);


		if (fightSoul.shapeShiftingRemainCd > 0)
		{
			mTransformTimer = SteinTimer.GenerateCountDownTimer();
			mTransformTimer.OnSteinTimerEvent += RefreshTimeout;
			mTransformTimer.StartTimer(fightSoul.shapeShiftingRemainCd / 1000f, 1);
			if (OnTransformCDChange != null)
			{
				OnTransformCDChange(fightSoul.shapeShiftingRemainCd / 1000);
			}

			if (OnTransformPersistChange != null)
			{
				OnTransformPersistChange(-1);
			}
		}
	}

	/// <summary>
	/// Recomputes both red points; both return early when no soul is fighting.
	/// </summary>
	public void OnPointRefresh()
	{
		OnLevelUpPointRefresh();
		OnStarUpPointRefresh();
	}

	/// <summary>
	/// Lights red point 52 when the fighting soul is below max level, the verve level meets its
	/// limit, and the cost goods are available. Goods are available when the bag holds enough, or,
	/// for goods that are neither chips nor equipment, when a formula can compose the shortfall and
	/// token type 5 covers the fee. A missing fight soul leaves the red point unchanged.
	/// </summary>
	private void OnLevelUpPointRefresh()
	{
		ShapeShiftingItem fightSoul = GetFightSoul();
		if (fightSoul == null)
		{
			return;
		}
		bool isEnoughTransformPieceLeftInBag = false;
		if (fightSoul.upgradeItem.upgradeLevel >= fightSoul.upgradeItem.upgradeMaxLevel || fightSoul.upgradeItem.verveLevelLimit > GetVerveLevel())
		{
			isEnoughTransformPieceLeftInBag = false;
		}
		else if (fightSoul.upgradeItem.goods != null)
		{
			GoodsLiteItem goodsLite = fightSoul.upgradeItem.goods;

			ItemCell itemCell = CommonTools.GetItemCellForLite(goodsLite);
			if (itemCell != null)
			{
				// 检查包裹是否已经有足够碎片
				int customerValue = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(itemCell.data.goodsId, itemCell.data.type == GoodsDataType.Chip, itemCell.data.type == GoodsDataType.Equipment);

				if (customerValue >= itemCell.count)
				{
					isEnoughTransformPieceLeftInBag = true;
				}
				else if (itemCell.data.type == GoodsDataType.Chip || itemCell.data.type == GoodsDataType.Equipment)
				{
					isEnoughTransformPieceLeftInBag = false;
				}
				else
				{
					// 检索是否有合成配方
					List<GoodsMixFormulaItem> formulaItemList = OutfitDataManager.GetInstance().GetFormulaListByProductID(itemCell.data.goodsId);
					if (formulaItemList == null || formulaItemList.Count <= 0)
					{
						isEnoughTransformPieceLeftInBag = false;
					}
					else
					{
						// Only the shortfall is composed. For example, needing 10 and holding 7
						// asks the formula for 3, and mTotalNum must be at least 3.
						int debrisValue = itemCell.count - customerValue;
						MixConsume mixConsume = OutfitDataManager.GetInstance().GetComposeConsumeByFormula(formulaItemList, debrisValue);
						if (mixConsume == null)
						{
							isEnoughTransformPieceLeftInBag = false;
						}
						else if (mixConsume.mTotalNum < debrisValue)
						{ // 碎片不足
							isEnoughTransformPieceLeftInBag = false;
						}
						else if (RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(5) >= mixConsume.mMixFee)
						{
							// 金币足够
							isEnoughTransformPieceLeftInBag = true;
						}
						else
						{
							isEnoughTransformPieceLeftInBag = false;
						}
					}
				}
			}
		}
		RedPointSystem.GetInstance().OnRedPointNomrmalChange(52, isEnoughTransformPieceLeftInBag, null);
		if (OnRedPointRefresh != null)
		{
			OnRedPointRefresh();
		}
	}

	/// <summary>
	/// Lights red point 53 when the fighting soul is below max star, its upgrade level has reached
	/// the quality level limit, and the bag holds at least goods.number of the star-up goods.
	/// </summary>
	private void OnStarUpPointRefresh()
	{
		ShapeShiftingItem fightSoul = GetFightSoul();
		if (fightSoul == null)
		{
			return;
		}

		bool isEnoughTransformDesignLeftInBag = false;
		if (fightSoul.qualityItem.star < fightSoul.qualityItem.maxStar && fightSoul.upgradeItem.upgradeLevel >= fightSoul.qualityItem.upgradeLevelLimit)
		{
			GoodsLiteItem goods = fightSoul.qualityItem.goods;
			if (goods == null)
			{
				isEnoughTransformDesignLeftInBag = false;
			}
			else
			{
				int customerValue = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(goods.goodsId, false, false);

				if (customerValue >= goods.number)
				{
					isEnoughTransformDesignLeftInBag = true;
				}
			}
		}
		RedPointSystem.GetInstance().OnRedPointNomrmalChange(53, isEnoughTransformDesignLeftInBag, null);
		if (OnRedPointRefresh != null)
		{
			OnRedPointRefresh();
		}
	}

	/// <summary>
	/// Returns false only the first time a fighting instance ID is seen, recording and saving it in
	/// global configuration. It returns true when no soul is fighting.
	/// </summary>
	public bool CheckSoulActiveAlready()
	{
		if (string.IsNullOrEmpty(mFightInstanceID))
		{
			return true;
		}
		List<string> list = Configuration.GetGlobalConfiguration().GetObject<List<string>>(SOUL_TRANSFORM_SAVE);
		if (list == null)
		{
			list = new List<string>();
		}
		if (!list.Contains(mFightInstanceID))
		{
			list.Add(mFightInstanceID);
			Configuration.GetGlobalConfiguration().SetObject<List<string>>(SOUL_TRANSFORM_SAVE, list);
			Configuration.GetGlobalConfiguration().Save();
			return false;
		}
		return true;
	}

	// 魂力数据刷新 Start
	public void RefreshVerve(ShapeShiftingVerveItem verveItem)
	{
		// Rebuilds the level-to-data map; a duplicate level makes Dictionary.Add throw.
		// OnPointRefresh runs at the end because the level-up red point reads the verve level
		// stored here.
		mVerveItem = verveItem;

		mVerveDataDic = new Dictionary<int, ShapeShiftingVerveDataItem>();
		for (int i = 0; i < verveItem.verveDateItem.Count; i++)
		{
			mVerveDataDic.Add(verveItem.verveDateItem[i].level, verveItem.verveDateItem[i]);
		}

		mVerveLevel = verveItem.level;
		mShopID = verveItem.shopId;
		misAutoGatherSoul = verveItem.autoSoulYuan;
		mUpgradeResultDetail = verveItem.detail;

		// Pushes the auto-use flag into the player's settings data so the two stay in step.
		AutoGatherSoulChange(misAutoGatherSoul);
		OnPointRefresh();
	}

	public void SetVerveTarget(List<ShapeShiftingTargetItem> items)
	{
		// Replaces the whole target map, keyed by targetId, then recomputes red point 72.
		mVerveTargetDic = new Dictionary<int, ShapeShiftingTargetItem>();
		for (int i = 0; i < items.Count; i++)
		{
			mVerveTargetDic.Add(items[i].targetId, items[i]);
		}
		RefreshVerveRedPoint();
	}
	// 微量灵元自动使用配置
	private void AutoGatherSoulChange(bool value)
	{
		SettingsData data = RoleCharacter.GetInstance().RolePlayer.settingsData;
		data.AutoGatherSoul = value;
	}

	public bool CanAutoGatherSoul()
	{
		return misAutoGatherSoul;
	}

	//当前魂力等级
	public int GetVerveLevel()
	{
		return mVerveLevel;
	}

	//魂力商店ID
	public int GetShopID()
	{
		return mShopID;
	}

	//魂力达成中
	public int GetTargetTotalCount()
	{
		if (mVerveTargetDic != null)
		{
			return mVerveTargetDic.Count;
		}
		return 0;
	}

	//魂力达成数量
	public int GetTargetReachedCount()
	{
		// A target counts as reached once progressCur is at least progressMax.
		int num = 0;
		if (mVerveTargetDic != null && mVerveTargetDic.Count > 0)
		{
			foreach (ShapeShiftingTargetItem item in mVerveTargetDic.Values)
			{
				if (item.progressCur >= item.progressMax)
				{
					num++;
				}
			}
		}
		return num;
	}

	// 魂力是否达成
	public bool IsTargetReached()
	{
		// With no targets, both counts are 0, so this returns true, whereas RefreshVerveRedPoint
		// treats an empty target set as not reached.
		if (GetTargetReachedCount() >= GetTargetTotalCount())
		{
			return true;
		}
		return false;
	}

	//获取魂力详情表
	public List<ShapeShiftingVerveDataItem> GetVerveDataList()
	{

		// Returns null rather than an empty list when there is no data; otherwise returns a new
		// list copied from the map's values.
		if (mVerveDataDic == null || mVerveDataDic.Count == 0)
		{
			return null;
		}

		List<ShapeShiftingVerveDataItem> tmpArray = new List<ShapeShiftingVerveDataItem>();
		foreach (ShapeShiftingVerveDataItem dataItem in mVerveDataDic.Values)
		{
			tmpArray.Add(dataItem);
		}
		return tmpArray;
	}

	//根据等级获取魂力表数据
	public ShapeShiftingVerveDataItem GetVerveDataByLevel(int level)
	{
		// The indexer throws KeyNotFoundException when the level is absent from a non-empty map.
		if (mVerveDataDic == null || mVerveDataDic.Count == 0)
		{
			return null;
		}
		return mVerveDataDic[level];
	}

	//获取当前魂力等级的魂力表数据
	public ShapeShiftingVerveDataItem GetCurrentVerveData()
	{
		return GetVerveDataByLevel(mVerveLevel);
	}

	//获取魂力目标的ID列表
	public List<object> GetVerveTargetIDs()
	{
		// The IDs are boxed into a List of object.
		if (mVerveTargetDic == null || mVerveTargetDic.Count == 0)
		{
			return null;
		}
		List<object> tmpArray = new List<object>();
		foreach (int id in mVerveTargetDic.Keys)
		{
			tmpArray.Add(id);
		}
		return tmpArray;
	}

	//获取魂力目标列表
	public List<ShapeShiftingTargetItem> GetVerveTargetList()
	{
		if (mVerveTargetDic == null || mVerveTargetDic.Count == 0)
		{
			return null;
		}
		List<ShapeShiftingTargetItem> tmpArray = new List<ShapeShiftingTargetItem>();
		foreach (ShapeShiftingTargetItem item in mVerveTargetDic.Values)
		{
			tmpArray.Add(item);
		}
		return tmpArray;
	}

	//获取魂力目标
	public ShapeShiftingTargetItem GetVerveTargetByID(int targetID)
	{
		if (mVerveTargetDic == null || mVerveTargetDic.Count == 0)
		{
			return null;
		}
		// Throws KeyNotFoundException for an unknown ID in a non-empty map. GetGoIDbyTargetID then
		// dereferences the result, so with no targets it throws NullReferenceException.
		return mVerveTargetDic[targetID];
	}

	public int GetGoIDbyTargetID(int targetID)
	{
		return GetVerveTargetByID(targetID).targetGoId;
	}

	//更新魂力目标
	public void UpdateVerveTarget(ShapeShiftingTargetItem targetItem)
	{
		// Ignored until SetVerveTarget has built the map; it then inserts or replaces the target
		// and recomputes red point 72.
		if (mVerveTargetDic == null)
		{
			return;
		}
		int key = targetItem.targetId;
		mVerveTargetDic[key] = targetItem;

		RefreshVerveRedPoint();
	}
	public List<ItemCell> GetSoulYuanItemList()
	{
		// Transform-type goods from the bag, sorted ascending by verve level and then by quality
		// type.
		List<ItemCell> itemCells = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemListByGoodsType(GoodsDataType.Transform);
		itemCells.Sort(SoulYuanCompare);
		return itemCells;
	}

	private int SoulYuanCompare(ItemCell a, ItemCell b)
	{
		// Every cell must hold TransformGoods; any other data casts to null and the comparison
		// throws.
		TransformGoods transformA = a.data as TransformGoods;
		TransformGoods transformB = b.data as TransformGoods;
		if (transformA.verveLevel == transformB.verveLevel)
		{
			return transformA.qualityType.CompareTo(transformB.qualityType);
		}
		return transformA.verveLevel.CompareTo(transformB.verveLevel);
	}

	public string GetUpgradeDetail()
	{
		return mUpgradeResultDetail;
	}

	public ShapeItem GetLightModel()
	{
		return mLightModel;
	}

	public List<ShapeShiftingItem> GetCanStarUpSoulList()
	{
		// Returns souls whose max star is above 1, in dictionary order and without sorting.
		List<ShapeShiftingItem> list = new List<ShapeShiftingItem>();
		foreach (string key in mSouls.Keys)
		{
			ShapeShiftingItem item = mSouls[key];
			if (item.qualityItem.maxStar > 1)
			{
				list.Add(mSouls[key]);
			}
		}
		return list;
	}

	/// <summary>
	/// Replaces the skill whose ID matches msg.shapeSkillItems.skillId with msg.roleSkillItem.
	/// OnSkillChange fires only for the selected soul, but the battle score is stored and
	/// OnBattleScoreChange fires for any soul.
	/// </summary>
	public void TransformSkillUpdate(C2937_ShapeShiftingSkillUpgradeRespMessage msg)
	{
		ShapeShiftingItem soul = GetSoul(msg.instanceId);
		if (soul == null)
		{
			return;
		}
		if (soul.shapeSkillItemList != null && msg.roleSkillItem != null)
		{
			for (int i = 0; i < soul.shapeSkillItemList.Count; i++)
			{
				RoleSkillItem item = soul.shapeSkillItemList[i];
				if (item.skillId == msg.shapeSkillItems.skillId)
				{
					soul.shapeSkillItemList[i] = msg.roleSkillItem;
					break;
				}
			}
		}
		if (mSelectInstanceID.Equals(msg.instanceId) && OnSkillChange != null)
		{
			OnSkillChange();
		}
		soul.battleScore = msg.battleScore;
		if (OnBattleScoreChange != null)
		{
			OnBattleScoreChange();
		}
	}

	public void RefreshShapePersistTime(List<ShapeShiftingPersistTimeItem> items)
	{
		// Matches by shapeId, not instance ID, so every owned soul sharing that shape gets the new
		// persist time.
		for (int i = 0; i < items.Count; i++)
		{
			ShapeShiftingPersistTimeItem item = items[i];
			foreach (ShapeShiftingItem item2 in mSouls.Values)
			{
				if (item2.shapeId == item.shapeId)
				{
					item2.shapePersistTime = item.shapePersistTime;
				}
			}

		}
	}

	// 魂力数据刷新 End

	private void ClearVerve()
	{
		// Only the lookup maps are dropped; mVerveItem, the verve level and the shop ID keep their
		// values.
		if (mVerveDataDic != null)
		{
			mVerveDataDic.Clear();
			mVerveDataDic = null;
		}

		if (mVerveTargetDic != null)
		{
			mVerveTargetDic.Clear();
			mVerveTargetDic = null;
		}
	}

	// GatherFail Start
	public void AddGatherFailID(string roleID)
	{
		// Duplicates are allowed, and the list is recreated if it is null.
		if (mGatherFailList == null)
		{
			mGatherFailList = new List<string>();
		}
		mGatherFailList.Add(roleID);
	}

	public void ClearGatherFailList()
	{
		if (mGatherFailList != null)
		{
			mGatherFailList.Clear();
		}
	}

	/// <summary>
	/// Uses ordinal string equality across the whole list.
	/// </summary>
	public bool GatherFailContains(string roleID)
	{
		if (mGatherFailList == null || mGatherFailList.Count == 0)
		{
			return false;
		}
		for (int i = 0; i < mGatherFailList.Count; i++)
		{
			if (roleID == mGatherFailList[i])
			{
				return true;
			}
		}
		return false;
	}
	// GatherFail End

	private void RefreshVerveRedPoint()
	{
		// Red point 72 is lit only when at least one target exists and all of them are reached.
		bool flag = true;

		if (mVerveTargetDic != null && mVerveTargetDic.Count > 0)
		{
			foreach (ShapeShiftingTargetItem item in mVerveTargetDic.Values)
			{
				if (item.progressCur < item.progressMax)
				{
					flag = false;
					break;
				}
			}
		}
		else
		{
			flag = false;
		}
		RedPointSystem.GetInstance().OnRedPointNomrmalChange(72, flag, null);
	}

	public TokenTypeValueItem GetVerveConsume()
	{
		// Only the first token of the verve cost is returned; null when there is no verve item or
		// no tokens.
		if (mVerveItem != null && mVerveItem.tokenAndGoodsLiteItem.tokens.Count > 0)
		{
			return mVerveItem.tokenAndGoodsLiteItem.tokens[0];
		}
		return null;
	}

	// Soul Skill Consume Start
	public void RequestSkillConsume(string instanceId)
	{
		// Skips the request when function 9 is not Open or the instance ID is empty.
		if (FunctionDataManager.GetInstance().GetFunState(9) != EnumFunctionState.Open || string.IsNullOrEmpty(instanceId))
		{
			return;
		}
		C2938_ShapeShiftingSkillPanelReqMessage c2938_ShapeShiftingSkillPanelReqMessage = new C2938_ShapeShiftingSkillPanelReqMessage();
		c2938_ShapeShiftingSkillPanelReqMessage.instanceId = instanceId;
		Notification message = GameServerHelper.GetInstance().GetMessage(2938);
		message.SetData(c2938_ShapeShiftingSkillPanelReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	public void SetSkillConsume(C2938_ShapeShiftingSkillPanelRespMessage msg)
	{
		// Responses for any soul other than the fighting one are ignored. The message's list
		// itself is stored, and GetSkillConsume hands out that same list.
		if (msg.instanceId != mFightInstanceID)
		{
			return;
		}
		mSkillConsume = msg.skillItems;
		OnSkillConsumePointRefresh();
	}

	/// <summary>
	/// Replaces the entry with the matching skill ID. An unknown ID changes nothing, but the red
	/// point is still recomputed.
	/// </summary>
	public void UpdateSkillConsume(ShapeShiftingSkillItem item)
	{
		for (int i = 0; i < mSkillConsume.Count; i++)
		{
			ShapeShiftingSkillItem skillItem = mSkillConsume[i];
			if (skillItem.skillId == item.skillId)
			{
				mSkillConsume[i] = item;
				break;
			}
		}
		OnSkillConsumePointRefresh();
	}

	public List<ShapeShiftingSkillItem> GetSkillConsume()
	{
		return mSkillConsume;
	}

	/// <summary>
	/// Lights red point 80 when any skill's first required item is in the bag in sufficient number;
	/// only the first ItemCell of each cost is checked. It also runs on every goods change.
	/// </summary>
	private void OnSkillConsumePointRefresh()
	{
		bool flag = false;
		for (int i = 0; i < mSkillConsume.Count; i++)
		{
			ShapeShiftingSkillItem item = mSkillConsume[i];
			List<ItemCell> itemCellList = CommonTools.GetItemCell(item.liteItem);
			if (itemCellList != null && itemCellList.Count > 0)
			{
				ItemCell currentItem = itemCellList[0];
				int targetNum = currentItem.count;
				int bagNum = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(currentItem.data.goodsId);
				if (bagNum >= targetNum)
				{
					flag = true;
					break;
				}
			}

		}
		RedPointSystem.GetInstance().OnRedPointNomrmalChange(80, flag, null);
		if (OnSkillConsumeChange != null)
		{
			OnSkillConsumeChange();
		}
		if (OnRedPointRefresh != null)
		{
			OnRedPointRefresh();
		}
	}

	/// <summary>
	/// Applies the same first-item test as OnSkillConsumePointRefresh to a single skill ID.
	/// </summary>
	public bool isSkillRedPoint(int skillID)
	{
		bool flag = false;
		for (int i = 0; i < mSkillConsume.Count; i++)
		{
			ShapeShiftingSkillItem item = mSkillConsume[i];
			if (item.skillId == skillID)
			{
				List<ItemCell> itemCellList = CommonTools.GetItemCell(item.liteItem);
				if (itemCellList != null && itemCellList.Count > 0)
				{
					ItemCell currentItem = itemCellList[0];
					int targetNum = currentItem.count;
					int bagNum = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(currentItem.data.goodsId);
					if (bagNum >= targetNum)
					{
						flag = true;
						break;
					}
				}
			}
		}
		return flag;
	}
	// Soul Skill Consume End

	public void SetGroupPoints(List<ShapeShitingGroupPointItem> items)
	{
		// Lock states are computed only here; RefreshVerve does not call it, so a later
		// verve-level change is not reflected until the next call.
		mGroupPointItems = items;
		RefreshGroupPointLockState();
	}

	private void RefreshGroupPointLockState()
	{
		if (mGroupPointItems == null)
		{
			return;
		}

		for (int i = 0; i < mGroupPointItems.Count; i++)
		{
			ShapeShitingGroupPointItem item = mGroupPointItems[i];
			int id = SoulManager.GetInstance().GetVerveLevel();
			// playLock becomes true when the point's level is at or below the verve level. With
			// verve level 5, a level-3 point gets true and a level-7 point gets false.
			if (item.level <= id)
			{
				item.playLock = true;
			}
			else
			{
				item.playLock = false;
			}
		}
	}

	/// <summary>
	/// True for the fighting soul or for any group point with the same instance ID.
	/// mFightInstanceID must be non-null, which Init ensures by setting it to empty.
	/// </summary>
	public bool IsShapeShifitInGroup(string instanceID)
	{
		if (mFightInstanceID.Equals(instanceID))
			return true;

		if (mGroupPointItems != null)
		{
			for (int i = 0; i < mGroupPointItems.Count; i++)
			{
				ShapeShitingGroupPointItem pointItem = mGroupPointItems[i];
				if (pointItem.instanceId.Equals(instanceID))
					return true;
			}
		}
		return false;
	}


}
