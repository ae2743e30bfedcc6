/*
 * A singleton that holds master/apprentice state taken from server messages and sends panel and
 * list requests. Init loads configuration from a 2940 notify: morality, title levels keyed by
 * teacherLevel, targets split by type, and rewards. Clear drops the collections again.
 * UpdateIdentity sets mIdentity from a 2941 panel response, and list rows read mListType.
 * GetMorality and GetTitle need Init to have run first, and GetTargetInstance needs
 * SetTargetInstance first, because those calls create the dictionaries.
 */
using UnityEngine;
using System.Collections.Generic;
using Albenor;
using Albenor.Commons.Network;

using ProtoMaster;
using ProtoTitle;

public class MasterManager {
	private static MasterManager mInstance;
	/// <summary>
	/// The values of mIdentity.
	/// </summary>
	public enum MasterIdentity
	{
		NONE = 0,
		MASTER = 1,
		APPRENTICE = 2,
	}


	public MasterMoralityItem mMorality;
	public Dictionary<int, MasterMoralityTitleItem> mLevels;

	public string mDetail;
	public int mRankID;
	public int mMasterNeedLevel;
	public int mAppNeedLevel;

	public List<MasterApprenticeTargetDataItem> mTargets;
	public List<MasterApprenticeTargetDataItem> mTasks;
	public List<MasterApprenticeRewardDataItem> mAwards;

	public int mListType;

	//0:无师徒 1:师父 2:徒弟
	public int mIdentity;

	private Dictionary<int, MasterApprenticeTargetItem> mTargetInstances;

	public MasterManager() {}

	/// <summary>
	/// Creates the single instance on the first call.
	/// </summary>
	public static MasterManager GetInstance() {
		if(mInstance == null) {
			mInstance = new MasterManager();
		}
		return mInstance;
	}

	/// <summary>
	/// Each call replaces every collection. A null message leaves the earlier state untouched.
	/// </summary>
	public void Init(C2940_MasterApprenticeNotifyMessage msg) {

		if(msg == null) {
			return;
		}

		mMorality = msg.moralityItem;

		mLevels = new Dictionary<int, MasterMoralityTitleItem>(new IntEqualityComparer());
		for(int i = 0; i < msg.titleItems.Count; ++i) {
			// Add throws if two title items share a teacherLevel.
			mLevels.Add(msg.titleItems[i].teacherLevel, msg.titleItems[i]);
		}

		mDetail = msg.detail;
		mRankID = msg.rankId;

		mMasterNeedLevel = msg.masterLevel;
		mAppNeedLevel = msg.apprenticeLevel;

		mTargets = new List<MasterApprenticeTargetDataItem>();
		mTasks = new List<MasterApprenticeTargetDataItem>();
		for(int i = 0; i < msg.targetDataItem.Count; ++i) {
			// Items of type 0 go to mTargets and items of any other type go to mTasks.
			if(msg.targetDataItem[i].type == 0) {
				mTargets.Add(msg.targetDataItem[i]);
			}
			else {
				mTasks.Add(msg.targetDataItem[i]);
			}
		}

		mAwards = new List<MasterApprenticeRewardDataItem>();
		mAwards.AddRange(msg.rewardDataItems);
	}

	/// <summary>
	/// mMorality and the numeric fields are kept. Because the collections become null, the lookups
	/// need Init or SetTargetInstance again before use.
	/// </summary>
	public void Clear() {
		if(mLevels != null) {
			mLevels.Clear();
		}
		mLevels = null;
		mDetail = null;
		if(mTargets != null) {
			mTargets.Clear();
		}
		mTargets = null;
		if(mTasks != null) {
			mTasks.Clear();
		}
		mTasks = null;
		if(mAwards != null) {
			mAwards.Clear();
		}
		mAwards = null;
		if(mTargetInstances != null) {
			mTargetInstances.Clear();
		}
		mTargetInstances = null;
	}

	/// <summary>
	/// The player is master (1) when their RoleId string equals masterItem.roleId as text.
	/// Otherwise the result is apprentice (2) if the response lists at least one apprentice item,
	/// and 0 if it lists none. A null message gives 0.
	/// </summary>
	public void UpdateIdentity(C2941_MasterApprenticePanelRespMessage msg) {
		mIdentity = 0;

		if(msg == null) {
			return;
		}

		string roleID = RoleCharacter.GetInstance().RolePlayer.RoleId;
		if(msg.masterItem != null) {
			if(roleID.Equals(msg.masterItem.roleId.ToString())) {
				mIdentity = 1;
				return;
			}
		}

		if(msg.appreticeItems == null || msg.appreticeItems.Count <= 0) {
			mIdentity = 0;
		}
		else {
			mIdentity = 2;
		}
	}

	/// <summary>
	/// These need mMorality to have been set by Init.
	/// </summary>
	public void UpdateMorality(int cur, int max, int level) {
		mMorality.curMorality = cur;
		mMorality.maxMorality = max;
		mMorality.moralityLevel = level;
	}

	public void AddMorality(int add) {
		mMorality.curMorality += add;
	}

	/// <summary>
	/// Each call rebuilds the map from scratch. A duplicate targetId in the list throws.
	/// </summary>
	public void SetTargetInstance(List<MasterApprenticeTargetItem> list) {
		if(mTargetInstances == null) {
			mTargetInstances = new Dictionary<int, MasterApprenticeTargetItem>(new IntEqualityComparer());
		}
		mTargetInstances.Clear();

		for(int i = 0; i < list.Count; ++i) {
			mTargetInstances.Add(list[i].targetId, list[i]);
		}
	}

	public MasterApprenticeTargetItem GetTargetInstance(int id) {
		if(mTargetInstances.ContainsKey(id)) {
			return mTargetInstances[id];
		}
		return null;
	}

	/// <summary>
	/// Only the first item with a matching targetId is changed. A negative progress keeps the old
	/// progress but still sets the status, so progress -1 with state 2 changes only targetStatus.
	/// If nothing matches, nothing changes.
	/// </summary>
	public void UpdateTarget(List<MasterApprenticeTargetItem> list, int targetID, int progress, int state) {
		for(int i = 0; i < list.Count; ++i) {
			MasterApprenticeTargetItem item = list[i];
			if(item.targetId != targetID) {
				continue;
			}
			if(progress >= 0) {
				item.progress = progress;
			}
			item.targetStatus = state;
			break;
		}
	}

	public MasterMoralityTitleItem GetMorality(int level) {
		if(mLevels.ContainsKey(level)) {
			return mLevels[level];
		}
		return null;
	}

	public TitleEffectItem GetTitle(int level) {
		if(mLevels.ContainsKey(level)) {
			return mLevels[level].titleItem;
		}
		return null;
	}

	public void SendPanelMessage(int type = 0) {
		C2941_MasterApprenticePanelReqMessage body = new C2941_MasterApprenticePanelReqMessage();
		Notification notification = GameServerHelper.GetInstance().GetMessage(2941);

		body.type = type;

		notification.SetData<C2941_MasterApprenticePanelReqMessage>(body);
		GameServerHelper.GetInstance().SendMessage(notification);
	}

	/// <summary>
	/// Type 0 requires the player's level to be at least mMasterNeedLevel. Below that, mListType is
	/// reset to 0, an alert built from string 26958 is shown, and no request is sent.
	/// </summary>
	public void SendList(int type, int page, string key) {
		int self = RoleCharacter.GetInstance().RolePlayer.Level;
		if(type == 0 && self < mMasterNeedLevel) {
			GetInstance().mListType = 0;
			AlertHelper.Text(string.Format(ManualLangCommon.GetString(26958), mMasterNeedLevel, ManualLangCommon.GetString(26933)), 3);
			return;
		}

		C2945_MasterApprenticeListReqMessage body = new C2945_MasterApprenticeListReqMessage();
		Notification notification = GameServerHelper.GetInstance().GetMessage(2945);

		body.type = type;
		body.roleName = key;

		notification.SetData<C2945_MasterApprenticeListReqMessage>(body);
		GameServerHelper.GetInstance().SendMessage(notification);
	}

	/// <summary>
	/// The value is added to base string id 26961, so 2 looks up string 26963.
	/// </summary>
	public string GetPlayTimeText(int type) {
		return ManualLangCommon.GetString(26961 + type);
	}
}
