/*
 * Bundles one character's state: a CharacterBasicData for profile values, a CharacterViewData for
 * appearance, a CharacterTransformData for position, plus identity, fellow and pet lists, rim
 * styles and transit stage. Most members delegate straight to basicData or viewData. The
 * constructor hooks five basicData events so that subscribers of the model hear name, exp, level,
 * VIP and boss-owner changes. HP, MP, power, score, relation and soul events are raised only
 * through the protected Invoke methods. After Release, members that delegate to basicData or
 * viewData throw NullReferenceException.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoCommon;
using ProtoImmortal;


public class CharacterModel {

	#region Public properties
	public event SteinIntDele OnLevelChange;
	public event SteinIntDele OnExpChange;
	public event SteinIntDele OnHpChange;
	public event SteinIntDele OnMpChange;
	public event SteinIntDele OnRelationChange;
	public event SteinIntDele OnVipChange;
	public event SteinStringDele OnNameChange;
	public event SteinIntDele OnScoreChange;
	public event SteinStringDele OnBossOwnerChange;
	public event SteinIntDele OnSoulValueChange;

	public event SteinSimpleDele OnPowChange;

	public string RoleId
	{
		get { return mRoleId; }
	}
	

	//父级id - 如果该ID不为null，则该model是一个复制出来的对象，由逻辑操控
	public string ParentId
	{
		get { return mParentId; }
		set { mParentId = value; }
	}
	
	public int CharacterType
	{
		get { return mCharacterType; }
		set { mCharacterType = value; }
	}
	
	public int PathType
	{
		get { return mPathType; }
		set { mPathType = value; }
	}		

	public int Level
	{
		get { return basicData.level; }
	}

	public int VipLevel
	{
		get { return basicData.VipLevel; }
	}

	public int MaxLevel
	{
		get { return basicData.MaxLevel; }
	}

	public int GradeId
	{
		get { return basicData.GradeId; }
	}

	public string Name
	{
		get { return basicData.roleName; }
	}

	public int Icon
	{
		get { return basicData.RoleIconId; }
	}
	
	public int Sex
	{
		get { return basicData.Sex; }
	}

	public bool AttChangeBaseRoot
	{
		get { return basicData.AttChangeBaseRoot; }
	}
	
	public int CurExp
	{
		get { return basicData.curExp; }
	}
	
	public int NextLevelExp
	{
		get { return basicData.MaxExp; }
	}

	public int getRoleZq
	{
		get { return basicData.roleZq; }
	}

	public int getRoleJt
	{
		get { return basicData.roleImmortalsSoul; }
	}

	/// <summary>
	/// Backed by basicData.roleShapeshiftSoul and written through setRoleShapeshiftSoul; OnHpChange
	/// is not tied to it.
	/// </summary>
	public int getRoleHp
	{
		get { return basicData.roleShapeshiftSoul; }
	}

	public int getRoleHl
	{
		get { return basicData.roleVitality; }
	}

	public int getRoleRy
	{
		get { return basicData.roleHonor; }
	}

	public int getRoleWw
	{
		get { return basicData.rolePrestige; }
	}

	public int getRoleBg
	{
		get { return basicData.roleGangHonor; }
	}

	public int getRoleStar
	{
		get { return basicData.roleStar; }
	}

	public int getRoleStanima
	{
		get { return basicData.Stanima; }
	}

	public string getRoleGuild
	{
		get { return basicData.GuildId; }
	}
	public string getSpriteTempleteId
	{
		get { return basicData.roleSpriteID; }
	}

	public int getCurSkillPoint
	{
		get { return basicData.SkillPoint; }
	}

	/// <summary>
	/// 秘宝点
	/// </summary>
	public int getTreasurePoint
	{
		get { return basicData.TreasurePoint; }
	}

	/// <summary>
	/// 衣橱积分
	/// </summary>
	public int getWardrobePoint
	{
		get { return basicData.WardrobePoint; }
	}

	/// <summary>
	/// Boss归属
	/// </summary>
	public string getBossOwner
	{
		get { return basicData.BossOwner; }
	}
	#endregion
	#region Private Fields
	//模型ID
	protected string mRoleId;
	//mParentId - 父级id - 如果该ID不为null，则该model是一个复制出来的对象，由逻辑操控
	protected string mParentId;
	// 模型的类型 - 本系统定义的类型
	protected int mCharacterType;
	//进入到界面的路线类型(传送阵， 日常活动传送， 自己移动过去)
	protected int mPathType;
	//基础数据
	protected CharacterBasicData basicData;
	//显示数据
	protected CharacterViewData viewData;

	/// <summary>
	/// A plain public field, since this class is not a component; it holds the logical position,
	/// facing and animation input.
	/// </summary>
	public CharacterTransformData transform;

	/// <summary>
	/// Not assigned in this class, so Character returns null unless a subclass sets this field.
	/// </summary>
	protected ASteinCharacterBase mCharacter;
	//传送门阶段 2，传送中 1，传送
	protected int transitStage;

	/// <summary>
	/// Exposed through RimStyleList with no setter, so callers edit this list in place.
	/// </summary>
	protected List<int> rimStyleList = new List<int>();


	//控制该角色是否显示（如果只有该角色在vip房间， 则不显示该角色的UI）
	protected bool showCharacterFlag = true;

	//仙童列表
	protected Dictionary<int, int> fellowIDList = new Dictionary<int, int>();

	//宠物列表
	protected Dictionary<string, ImmortalDataItem> petsIDList = new Dictionary<string, ImmortalDataItem>();
	#endregion

	/// <summary>
	/// The type and id are fixed here; RoleId has no setter, while CharacterType can be changed
	/// later.
	/// </summary>
	public CharacterModel (int type, string id)
	{
		mRoleId = id;
		mCharacterType = type;
		basicData = new CharacterBasicData();
		viewData = new CharacterViewData();
		transform = new CharacterTransformData();
		// Icon changes are not forwarded, because no handler is added for basicData.OnIconChange;
		// model subscribers never hear about SetRoleIcon or ChangeRoleIcon.
		basicData.OnLevelChange += HandleOnLevelChange;
		basicData.OnExpChange += HandleOnExpChange;
		basicData.OnVipChange += HandleOnVipChange;
		basicData.OnNameChange += HandleOnNameChange;
		basicData.OnBossOwnerChange += HandleOnBossOwnerChange;
	}

	#region Private Event Handler
	private void HandleOnNameChange(string str)
	{
		if (OnNameChange != null)
		{
			OnNameChange(str);
		}
	}

	private void HandleOnExpChange(int curValue)
	{
		if (OnExpChange!= null)
		{
			OnExpChange(curValue);
		}
	}
	
	private void HandleOnLevelChange(int curValue)
	{
		if (OnLevelChange != null)
		{
			OnLevelChange(curValue);
		}
	}

	private void HandleOnVipChange(int curValue)
	{
		if (OnVipChange != null)
		{
			OnVipChange(curValue);
		}
	}

	private void HandleOnBossOwnerChange(string owner)
	{
		if (OnBossOwnerChange != null)
		{
			OnBossOwnerChange(owner);
		}
	}

	#endregion


	/// <summary>
	/// Raised only by SetShoutChange. The content is not stored, only handed to the current
	/// listeners.
	/// </summary>
	public event SteinStringDele OnShoutChange;
	public void SetShoutChange(string conent)
	{
		if (OnShoutChange != null)
		{
			OnShoutChange(conent);
		}
	}

	#region BasicData
	/// <summary>
	/// Silent store; ChangeName below also raises OnNameChange on basicData and then on the model.
	/// </summary>
	public void SetName(string name)
	{
		basicData.SetRoleName(name);
	}
	
	public void ChangeName(string name)
	{
		basicData.ChangeRoleName(name);
	}
	
	public void SetSpriteId(string id)
	{
		basicData.setSpriteID(id);
	}

	public void SetBossOwner(string owner)
	{
		basicData.BossOwner = owner;
	}

	public void SetSex(int sex)
	{
		basicData.SetSex(sex);
	}

	/// <summary>
	/// Reaches model subscribers through basicData.OnLevelChange and HandleOnLevelChange; SetLevel
	/// stores without any event.
	/// </summary>
	public void ChangeLevel(int level)
	{
		basicData.ChangeLevel(level);
	}

	public void ChangeVipLevel(int level)
	{
		basicData.ChangVipeLevel(level);
	}

	public void SetLevel(int level)
	{
		basicData.SetLevel(level);
	}
	public void SetVipLevel(int level)
	{
		basicData.SetVipLevel(level);
	}

	public void SetMaxLevel(int level)
	{
		basicData.SetMaxLevel(level);
	}

	public void SetAttChangeBaseRoot(bool bBaseRoot)
	{
		basicData.SetAttChangeBaseRoot(bBaseRoot);
	}

	/// <summary>
	/// The forwarded OnExpChange fires only if setNextLevelExp has already stored a positive value.
	/// </summary>
	public void AddExp(int addexp)
	{
		basicData.AddExp(addexp);
	}
	
	public void setNextLevelExp(int maxExp)
	{
		basicData.SetMaxExp(maxExp);
	}
	
	public void SetExp(int exp)
	{
		basicData.SetExp(exp);
	}

	
	public void SetRoleIcon(int id)
	{
		basicData.SetRoleIcon(id);
	}
	
	
	public void SetRoleZq(int zq)
	{
		basicData.setZq(zq);
	}
	
	public void SetRolePrestige(int prestige)
	{
		basicData.setPrestige(prestige);
	}

	public void SetRoleHonor(int honor)
	{
		basicData.setHonor(honor);
	}
	
	public int GetRoleHonor()
	{
		return basicData.roleHonor;
	}

    public void SetRoleGangHonor(int ganghonor)
	{
		basicData.setGangHonor(ganghonor);
	}

	
	public int GetRoleGangHonor()
	{
		return basicData.roleGangHonor;
	}
	
	public void setRoleVitality(int vitality)
	{
		basicData.setRoleVitality(vitality);
	}
	
	public void setRoleImmortalsSoul(int immortalsSoul)
	{
		basicData.setImmortalsSoul(immortalsSoul);
	}

	public void setRoleShapeshiftSoul(int shapeshiftSoul)
	{
		basicData.setShapeshiftSoul(shapeshiftSoul);
	}

	public void setRoleStar(int star)
	{
		basicData.setRoleStar(star);
	}
	
	public void setRoleGrade(int gradeId)
	{
		basicData.setRoleGradeId(gradeId);
	}

    public void setRoleGuildId(string guildId)
    {
        basicData.SetGuildId(guildId);
    }
    #endregion


	/// <summary>
	/// Clears the events of basicData and viewData and then drops both references. The model's own
	/// events keep their subscribers, and transform is left untouched. Calling Release twice is
	/// harmless because of the null checks.
	/// </summary>
	public virtual void Release()
	{
		if(basicData != null)
		{
			// basicData.Release also removes the forwarding handlers added in the constructor, so
			// the model's events stop receiving basicData changes.
			basicData.Release();
			basicData = null;
		}
		
		if(viewData != null)
		{
			viewData.Release();
			viewData = null;
		}
	}


	/// <summary>
	/// Events can be invoked only inside the class that declares them, so derived classes raise
	/// OnHpChange through this helper. The same pattern applies to the Invoke methods below.
	/// </summary>
	protected void InvokeHpChange(int curValue)
	{
		if(OnHpChange != null)
		{
			OnHpChange(curValue);
		}
	}

	protected void InvokeMpChange(int curValue)
	{
		if(OnMpChange != null)
		{
			OnMpChange(curValue);
		}
	}

	protected void InvokePowChange()
	{
		if(OnPowChange != null)
		{
			OnPowChange();
		}
	}


	protected void InvokeScoreChange(int curValue)
	{
		if(OnScoreChange != null)
		{
			OnScoreChange(curValue);
		}
	}

	protected void InvokeRelationChange(int curValue)
	{
		if(OnRelationChange != null)
		{
			OnRelationChange(curValue);
		}
	}

	protected void InvokeSoulValueChange(int curValue)
	{
		if (OnSoulValueChange != null)
		{
			OnSoulValueChange(curValue);
		}
	}

	#region ViewData
	public CharacterViewData ViewData
	{
		get { return viewData; }
	}


	public float Scale
	{
		get { return viewData.Scale; }
	}

	public void SetScale(float scale)
	{
		viewData.SetScale(scale);
	}
	//换拱桥
	public void ChangeMainBip(string bipRes, bool bInvokeChange = true)
	{
		viewData.ChangeMainBip(bipRes, bInvokeChange);
	}
	//更换角色身体部位
	public void ChangeMainBodyPart(string bodypart, string res, int matIndex , bool bInvokeChange = true)
	{
		viewData.ChangeMainBodyPart(bodypart, res, matIndex, bInvokeChange);
	}
	//除掉角色身体装备
	public void RemoveMainBodyPart(string bodypart, bool bInvokeChange = true)
	{
		viewData.RemoveMainBodyPart(bodypart, bInvokeChange);
	}


	public void SetResLogicId(int logicId)
	{
		viewData.spriteResLogicId = logicId;
	}

	public int ResLogicId
	{
		get { return viewData.spriteResLogicId; }
	}

	public ASteinCharacterBase Character
	{
		get { return mCharacter; }
	}

	public bool ShowCharacterFlag
	{
		get { return showCharacterFlag; }
		set { showCharacterFlag = value; }
	}

	/// <summary>
	/// The setter copies entries into the existing dictionary instead of replacing it, so
	/// references obtained from the getter stay current. Example: holding {1:5} and assigning {2:7}
	/// leaves {2:7}. A null value throws. Assigning the getter's own dictionary back empties it,
	/// because Clear runs before the copy.
	/// </summary>
	public Dictionary<int, int> FellowIDList
	{
		get { return fellowIDList; }
		set
		{
			fellowIDList.Clear();
			foreach (var key in value.Keys)
			{
				fellowIDList[key] = value[key];
			}
		}
	}


	/// <summary>
	/// Same copy-in-place rules as FellowIDList, including the self-assignment case, which ends
	/// with an empty dictionary.
	/// </summary>
	public Dictionary<string, ImmortalDataItem> PetsIDList
	{
		get { return petsIDList; }
		set
		{
			petsIDList.Clear();
			foreach (var key in value.Keys)
			{
				petsIDList[key] = value[key];
			}
		}

	}

	/// <summary>
	//传送门阶段 2，传送中 1，传送
	/// </summary>
	public int TransitStage
	{
		get { return transitStage; }
		set { transitStage = value;}
	}

	/// <summary>
	/// There is no setter; callers add and remove rim styles on the returned list directly.
	/// </summary>
	public List<int> RimStyleList
	{
		get { return rimStyleList; }
	}
	#endregion
}
