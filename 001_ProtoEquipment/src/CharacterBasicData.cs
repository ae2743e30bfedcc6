/*
 * Holds a character's plain profile values: name, icon, experience, levels, sex, and a long list
 * of currency and point counters kept behind getters and setter methods or properties. Only some
 * writes notify listeners. The Change methods, AddExp and SetExp (through UpdateExp) and the
 * BossOwner setter raise events, while the Set methods and the plain properties store silently.
 * CharacterModel subscribes to five of these events and re-raises them. Release detaches every
 * subscriber.
 */
using UnityEngine;

public class CharacterBasicData{
	
	public delegate int GetNextLevelExpDele(int level);

	/// <summary>
	/// Not called inside this class; it stays null until assigned, and invoking it while null
	/// throws.
	/// </summary>
	public GetNextLevelExpDele GetNextLevelExp;
	
	//名字图标
	protected string mRoleName;
	protected int mRoleIconId;

	//经验
	protected int mCurExp;
	/// <summary>
	/// Exp required for the next level. While it is zero or negative, exp writes are stored but
	/// OnExpChange is not raised.
	/// </summary>
	protected int mMaxExp;

	//等级
	protected int mLevel;
	protected int mVipLevel;
	protected int mMaxLevel;

	protected int oldLevel;
	
	//性别
	protected int mSex;
	
	//创建角色的资源SpriteId
	protected string mSpriteTempleteID;
	
	//是否以base为根的属性发生变化

	protected bool mAttChangeBaseRoot;

	//守卫
	protected int zq;

	//声望
	protected int prestige;
	
	//荣誉
	protected int honor;

	//帮贡
	protected int gangHonor;

	//活力值
	protected int vitality;
	//活力上限
	protected int vitalityMax;

	/// <summary>
	/// 星星
	/// </summary>
	protected int star;
	/// <summary>
	/// 仙魂
	/// </summary>
	protected int immortalsSoul;
	/// <summary>
	/// 化神魂
	/// </summary>
	protected int shapeshiftSoul;

	/// <summary>
	/// 剩余技能点数
	/// </summary>
	private int skillPoint;

	/// <summary>
	/// 剩余技能点-本、洪荒
	/// </summary>
	private int skillStar;
	
	/// <summary>
	/// 天赋点
	/// </summary>
	private int totalGeniusPoint;


	/// <summary>
	/// 家族id
	/// </summary>
	private string mGuildid;



	/// <summary>
	/// 秘宝点
	/// </summary>
	private int treasurePoint;

	/// <summary>
	/// 返魂香
	/// </summary>
	private int escapeLife;

	/// <summary>
	/// 轮盘点
	/// </summary>
	private int wheelPoint;

	/// <summary>
	/// 金身锻骨
	/// </summary>
	private int goldBodyVigour;

	/// <summary>
	/// 道德
	/// </summary>
	private int morality;

	/// <summary>
	/// 衣橱积分
	/// </summary>
	private int wardrobePoint;

	/// <summary>
	/// 灵气
	/// </summary>
	private int mana;

	/// <summary>
	/// 神玉
	/// </summary>
	private int godJade;

	/// <summary>
	/// 仙缘
	/// </summary>
	private int immortal;

	/// <summary>
	/// 精华
	/// </summary>
	private int essence;

	/// <summary>
	/// 交情
	/// </summary>
	private int friendShip;

	/// <summary>
	/// 镇妖塔层数
	/// </summary>
	private int towerPoint;


	/// <summary>
	/// 炼丹技能交情
	/// </summary>
	private int elixirShip;

	private int mgradeId;
	private int mHallOfFame;//名人堂
	private int mStanima;//耐力

	private string mBossOwner;

	/// <summary>
	/// Raised by the BossOwner setter on every assignment, including an assignment of the same
	/// value.
	/// </summary>
	public event SteinStringDele OnBossOwnerChange;

	/// <summary>
	/// boss归属
	/// </summary>
	public string BossOwner
	{
		get { return mBossOwner; }
		set { 
			// The field is written before listeners run, so a handler that reads BossOwner sees
			// the new owner.
			mBossOwner = value;
			if (OnBossOwnerChange != null)
			{
				OnBossOwnerChange(value);
			}
		}
	}

	public string roleSpriteID
	{
		get { return mSpriteTempleteID; }
	}

	public void setSpriteID(string id)
	{
		mSpriteTempleteID = id;
	}

	public int roleZq
	{
		get { return zq; }
	}

	public void setZq(int _zq)
	{
		zq = _zq;
	}

	public int rolePrestige
	{
		get { return prestige; }

	}

	public void setPrestige(int _prestige)
	{
		prestige = _prestige;
	}

	public int roleHonor
	{
		get { return honor; }
	}

	public void setHonor(int _honor)
	{
		honor = _honor;
	}

	public int roleGangHonor
	{
		get { return gangHonor; }
	}

	public void setGangHonor(int _gangHonor)
	{
		gangHonor = _gangHonor;
	}

	public int roleVitality
	{
		get { return vitality; }
	}
	public void setRoleVitality(int _vitality)
	{
		vitality = _vitality;
	}

	public int roleVitalityMax
	{
		get { return vitalityMax; }
	}
	public void setRoleVitalityMax(int _vitalityMax)
	{
		vitalityMax = _vitalityMax;
	}

	public int roleStar
	{
		get { return star; }
	}

	public void setRoleStar(int _star)
	{
		star = _star;
	}

	public int roleImmortalsSoul
	{
		get { return immortalsSoul; }
	}

	public void setImmortalsSoul(int _immortalsSoul)
	{
		immortalsSoul = _immortalsSoul;
	}

	public int roleShapeshiftSoul
	{
		get { return shapeshiftSoul; }
	}

	public int SkillPoint
	{
		get { return skillPoint; }
		set { skillPoint = value; }
	}

	public int SkillStar
	{
		get { return skillStar; }
		set { skillStar = value; }
	}

	public int TotalGeniusPoint
	{
		get { return totalGeniusPoint; }
		set { totalGeniusPoint = value; }
	}

	public void setShapeshiftSoul(int _shapeshiftSoul)
	{
		shapeshiftSoul = _shapeshiftSoul;
	}


	public string GuildId
	{
		get { return mGuildid; }
		set { mGuildid = value; }
	}


	/// <summary>
	/// 秘宝点
	/// </summary>
	public int TreasurePoint
	{
		get { return treasurePoint; }
		set
		{
			treasurePoint = value;
		}
	}

	/// <summary>
	/// 返魂香
	/// </summary>
	public int EscapeLife
	{
		get { return escapeLife; }
		set
		{
			escapeLife = value;
		}
	}

	/// <summary>
	/// 轮盘点
	/// </summary>
	public int WheelPoint
	{
		get { return wheelPoint; }
		set
		{
			wheelPoint = value;
		}
	}

	/// <summary>
	/// 金身锻骨
	/// </summary>
	public int GoldBodyVigour
	{
		get { return goldBodyVigour; }
		set
		{
			goldBodyVigour = value;
		}
	}

	/// <summary>
	/// 道德
	/// </summary>
	public int Morality
	{
		get { return morality; }
		set
		{
			morality = value;
		}
	}

	/// <summary>
	/// 衣橱积分
	/// </summary>
	public int WardrobePoint
	{
		get { return wardrobePoint; }
		set
		{
			wardrobePoint = value;
		}
	}

	/// <summary>
	/// 灵气
	/// </summary>
	public int Mana
	{
		get { return mana; }
		set
		{
			mana = value;
		}
	}

	/// <summary>
	/// 神玉
	/// </summary>
	public int GodJade
	{
		get { return godJade; }
		set
		{
			godJade = value;
		}
	}

	/// <summary>
	/// 仙缘
	/// </summary>
	public int Immortal
	{
		get { return immortal; }
		set
		{
			immortal = value;
		}
	}

	/// <summary>
	/// 精华
	/// </summary>
	public int Essence
	{
		get { return essence; }
		set
		{
			essence = value;
		}
	}

	/// <summary>
	/// 交情
	/// </summary>
	public int FriendShip
	{
		get { return friendShip; }
		set
		{
			friendShip = value;
		}
	}

	/// <summary>
	/// 镇妖塔层数
	/// </summary>
	public int TowerPoint
	{
		get { return towerPoint; }
		set
		{
			towerPoint = value;
		}
	}


	/// <summary>
	/// 炼丹技能点
	/// </summary>
	public int ElixirShip
	{
		get { return elixirShip; }
		set
		{
			elixirShip = value;
		}
	}

	#region 名字 图标
	/// <summary>
	/// Raised only by ChangeRoleIcon; SetRoleIcon changes the id without notifying.
	/// </summary>
	public event SteinIntDele OnIconChange;

	/// <summary>
	/// Raised only by ChangeRoleName; SetRoleName stores without notifying.
	/// </summary>
	public event SteinStringDele OnNameChange;

	public string roleName
	{
		get { return mRoleName; }
	}


	public int RoleIconId
	{
		get { return mRoleIconId; }
	}
	#endregion

	#region 等级 经验

	/// <summary>
	/// OnLevelChange comes from ChangeLevel, OnVipChange from ChangVipeLevel and OnExpChange from
	/// UpdateExp; SetLevel, SetVipLevel and SetMaxExp never raise them.
	/// </summary>
	public event SteinIntDele OnLevelChange;
	public event SteinIntDele OnExpChange;
	public event SteinIntDele OnVipChange;


	public int curExp
	{
		get { return mCurExp; }
	}

	public int MaxExp
	{
		get { return mMaxExp; }
	}

	public virtual int level
	{
		get { return mLevel; }
	}

	public virtual int VipLevel
	{
		get { return mVipLevel; }
	}

	public virtual int MaxLevel
	{
		get { return mMaxLevel; }
	}

	public virtual bool AttChangeBaseRoot
	{
		get { return mAttChangeBaseRoot;  }
	}
	#endregion

	#region 性别
	public int Sex
	{
		get { return mSex; }
	}
	#endregion

	public int GradeId
	{
		get { return mgradeId; }
	}

	public int HallOfFame
	{
		get { return mHallOfFame; }
		set { mHallOfFame = value; }
	}

	public int Stanima
	{
		get { return mStanima; }
		set { mStanima = value; }
	}
	
	/// <summary>
	/// Clears all six events declared here, which also drops CharacterModel's forwarding handlers,
	/// so later changes notify no one. The stored values are kept.
	/// </summary>
	public void Release()
	{
		if (OnIconChange != null)
			OnIconChange = null;
		if (OnNameChange != null)
			OnNameChange = null;
		if (OnLevelChange != null)
			OnLevelChange = null;
		if (OnExpChange != null)
			OnExpChange = null;
		if (OnVipChange != null)
			OnVipChange = null;
		if (OnBossOwnerChange != null)
			OnBossOwnerChange = null;
	}

	/// <summary>
	/// Silent store. Use ChangeRoleName when listeners must hear about the new name.
	/// </summary>
	public void SetRoleName(string name)
	{
		mRoleName = name;
	}

	/// <summary>
	/// Stores the name first, then passes the stored value to OnNameChange.
	/// </summary>
	public void ChangeRoleName(string name)
	{
		mRoleName = name;
		if (OnNameChange != null)
		{
			OnNameChange(mRoleName);
		}
	}
	
	public void ChangeRoleIcon(int iconId)
	{
		mRoleIconId = iconId;
		if (OnIconChange != null)
		{
			OnIconChange(mRoleIconId);
		}
	}

	public void setRoleGradeId(int _gradeId)
	{
		mgradeId = _gradeId;
	}
	
	public void SetRoleIcon(int iconId)
	{
		mRoleIconId = iconId;
	}
	
	/// <summary>
	/// Adds to the current exp with no cap or level-up step. With mCurExp 90, mMaxExp 100 and toAdd
	/// 20, mCurExp becomes 110 and the level stays as it was.
	/// </summary>
	public void AddExp(int toAdd)
	{
		mCurExp += toAdd;
		UpdateExp();
	}
	
	public void SetExp(int newExp)
	{
		mCurExp = newExp;
		UpdateExp();
	}
	
	/// <summary>
	/// Announces exp only when a next-level requirement is known. With mMaxExp still at its default
	/// of 0, SetExp(50) stores 50 but OnExpChange stays silent, so call SetMaxExp before exp
	/// updates that listeners must see.
	/// </summary>
	protected void UpdateExp()
	{
		if(mMaxExp<= 0 )
			return;
		if(OnExpChange!= null)
		{
			OnExpChange(mCurExp);
		}
	}
	
	/// <summary>
	/// SetLevel is virtual, but the event reports mLevel, so an override that stores the level
	/// somewhere other than mLevel makes listeners receive the old value.
	/// </summary>
	public void ChangeLevel(int value)
	{
		SetLevel(value);
		if (OnLevelChange != null)
		{
			OnLevelChange(mLevel);
		}
	}

	/// <summary>
	/// Unlike ChangeLevel, the event receives the argument itself rather than the stored field.
	/// </summary>
	public void ChangVipeLevel(int value)
	{
		SetVipLevel(value);
		if (OnVipChange != null)
		{
			OnVipChange(value);
			// Logged only when at least one listener is attached.
			UnityEngine.Debug.Log("VIP CHANGE");
		}
	}
	
	/// <summary>
	/// ChangeLevel and CharacterModel.SetLevel both go through this, so an override affects both
	/// the silent and the notifying path.
	/// </summary>
	public virtual void SetLevel(int value)
	{
		mLevel = value;
	}
	public virtual void SetVipLevel(int value)
	{
		mVipLevel = value;
	}
	
	/// <summary>
	/// Setting a positive value here is what lets AddExp and SetExp raise OnExpChange.
	/// </summary>
	public void SetMaxExp(int value)
	{
		mMaxExp = value;
	}

	public void SetMaxLevel(int value)
	{
		mMaxLevel = value;
	}
	
	public void SetSex(int sex)
	{
		mSex = sex;
	}

	public void SetGuildId(string guildId)
	{
		mGuildid = guildId;
	}

	#region 以base为根的属性
	public void SetAttChangeBaseRoot(bool bBaseRoot)
	{
		mAttChangeBaseRoot = bBaseRoot;
	}
	#endregion
}
