/*
 * Keeps life-skill data in one lazily created instance: a gather list and a make list, each keyed
 * by a type number, and a type-to-name table filled as entries are added. A separate type-to-level
 * table answers gather checks. Set methods add an entry only when none with that type exists yet.
 * Level-up methods find the entry by type and overwrite its level and experience. The gather
 * version also updates the level table, so IsCanGather sees the new level.
 */
using ProtoLife;
using System.Collections.Generic;
using Albenor;
using System;

/// <summary>
/// 生活技能管理器
/// </summary>
public class LifeSkillManager
{
	private static LifeSkillManager mInstance;

	public const int MINE = 1;
	public const int MEDI = 2;
	public const int MAKE_MINE = 3;
	public const int MAKE_MEDI = 4;
	
	private Dictionary<int, string> mTypeNames = new Dictionary<int, string>(new IntEqualityComparer());

	public List<LifeMineDataLeftItem> mGatherList;
	public List<C0976_LifeMakeInfoRespMessage> mMakeList;

	private Dictionary<int, int> mGatherLevel = new Dictionary<int, int>(new IntEqualityComparer());

	#region 数据
	/// <summary>
	/// Creates the instance on the first call and returns that same instance afterwards.
	/// </summary>
	public static LifeSkillManager GetInst()
	{
		if(mInstance == null)
		{
			mInstance = new LifeSkillManager();
		}
		return mInstance;
	}

	public void SetGatherLevel(List<MineRoleDataItem> list)
	{
		// Replaces the whole level table; Add throws if the incoming list repeats a mineType.
		mGatherLevel.Clear();
		for(int i = 0; i < list.Count; i++)
		{
			mGatherLevel.Add(list[i].mineType, list[i].mineLevel);
		}
	}

	public void SetGatherData(LifeMineDataLeftItem data)
	{
		if(mGatherList == null)
		{
			mGatherList = new List<LifeMineDataLeftItem>();
		}

		// When the type is already present, the stored entry is kept, and the new data and its
		// name are dropped.
		if(this.GetGather(data.mineType) != null)
		{
			return;
		}

		mGatherList.Add(data);
		// Gather and make names share this table by type number, so Add throws if a make entry
		// already used the same number.
		mTypeNames.Add(data.mineType, data.mineName);
	}

	public void SetMakeData(C0976_LifeMakeInfoRespMessage msg)
	{
		if(mMakeList == null)
		{
			mMakeList = new List<C0976_LifeMakeInfoRespMessage>();
		}

		if(this.GetMake(msg.type) != null)
		{
			return;
		}

		mMakeList.Add(msg);
		mTypeNames.Add(msg.type, msg.typeName);
	}

	/// <summary>
	/// The level table is left as is; only SetGatherLevel refills it.
	/// </summary>
	public void Clear()
	{
		if(mGatherList != null)
		{
			mGatherList.Clear();
		}
		if(mMakeList != null)
		{
			mMakeList.Clear();
		}
		if(mTypeNames != null)
		{
			mTypeNames.Clear();
		}
	}

	/// <summary>
	/// Linear scan that returns the first match, or null before any data has been set.
	/// </summary>
	public LifeMineDataLeftItem GetGather(int type)
	{
		if(mGatherList == null || mGatherList.Count <= 0)
		{
			return null;
		}
		for(int i = 0; i < mGatherList.Count; i++)
		{
			LifeMineDataLeftItem item = mGatherList[i];
			if(item.mineType == type)
			{
				return item;
			}
		}
		return null;
	}

	public C0976_LifeMakeInfoRespMessage GetMake(int type)
	{
		if(mMakeList == null || mMakeList.Count <= 0)
		{
			return null;
		}
		for(int i = 0; i < mMakeList.Count; i++)
		{
			C0976_LifeMakeInfoRespMessage item = mMakeList[i];
			if(item.type == type)
			{
				return item;
			}
		}
		return null;
	}

	public bool UpdateGatherLevelup(MineLevelItem data)
	{
		LifeMineDataLeftItem item = this.GetGather(data.mineType);
		if(item == null)
		{
			return false;
		}

        // Compared before overwriting: a stored level of 3 with an incoming 4 gives true, while an
        // incoming 3 gives false, though experience is still updated.
        bool upgradeSuccess = item.levelItem.mineLevel < data.mineLevel;

        item.levelItem.mineLevel = data.mineLevel;
		
		item.levelItem.curExp = data.curExp;
		item.levelItem.maxExp = data.maxExp;

		// An empty detail or null items keep the previous values.
		if(!string.IsNullOrEmpty(data.detail))
		{
			item.levelItem.detail = data.detail;
		}
		if(data.liteItem != null)
		{
			item.levelItem.liteItem = data.liteItem;
		}
		if(data.liteTwoItem != null)
		{
			item.levelItem.liteTwoItem = data.liteTwoItem;
		}

		// Only types already loaded by SetGatherLevel are updated.
		this.UpdateGatherLevel(data.mineType, data.mineLevel);

        return upgradeSuccess;
	}

	public void UpdateMakeLevelup(MakeLevelItem data)
	{
		C0976_LifeMakeInfoRespMessage item = this.GetMake(data.makeType);
		if(item == null)
		{
			return;
		}
		item.levelItem.makeLevel = data.makeLevel;

		item.levelItem.curExp = data.curExp;
		item.levelItem.maxExp = data.maxExp;
	}

	private void UpdateGatherLevel(int type, int level)
	{
		if(!this.mGatherLevel.ContainsKey(type))
		{
			return;
		}
		this.mGatherLevel[type] = level;
	}

	public bool IsCanGather(int type, int level)
	{
		if(!this.mGatherLevel.ContainsKey(type))
		{
			return false;
		}
		// Example: a stored level of 5 with a required 5 gives true, and an unknown type gives
		// false.
		return this.mGatherLevel[type] >= level;
	}
	
	public string GetTypeName(int type)
	{
		if(this.mTypeNames.ContainsKey(type))
		{
			return this.mTypeNames[type];
		}
		return string.Empty;
	}

	public string GetIcon(int type)
	{
		switch(type)
		{
			case MINE:
				return "shjn-ct1";
			case MEDI:
				return "shjn-kc1";
			case MAKE_MINE:
				return "shjn-lj1";
			case MAKE_MEDI:
				return "shjn-zb1";
			default:
				// Any type other than the four constants gets an empty icon name.
				return string.Empty;
		}
	}
	#endregion
}
