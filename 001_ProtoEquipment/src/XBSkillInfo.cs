using System;
using System.Collections.Generic;

/// <summary>
/// Client copy of one skill as sent by the server. Times arrive in milliseconds and are stored in
/// seconds. Sub skills are built recursively and point back through parentSkill.
/// </summary>
public class XBSkillInfo : IIconContent
{
	/// <summary>
	/// 父技能信息
	/// </summary>
	public XBSkillInfo parentSkill;
	/// <summary>
	/// 技能在客户端的index
	/// </summary>
	public int index;
    /// <summary>
    /// 技能ID
    /// </summary>
    public int id;
	/// <summary>
	/// 技能类型
	/// </summary>
	public int type;
    /// <summary>
    /// 技能图标
    /// </summary>
    public int iconId;
    /// <summary>
    /// 技能CD
    /// </summary>
    public float cdTime;
    /// <summary>
    /// 动作ID
    /// </summary>
    public int actionID;
    /// <summary>
    /// 特效名称
    /// </summary>
    public string effectResName;
    /// <summary>
    /// 子弹特效
    /// </summary>
    public string bulletFxRes;
    /// <summary>
    /// 击中特效
    /// </summary>
    public string beHitFxRes;

    /// <summary>
    /// Server-synced remaining cooldown in seconds. FrameUpdate counts it down and stops it at 0.
    /// </summary>
    public float remainCdTime;
    private float lastFiredTime;
    /// <summary>
    /// 技能组CD
    /// </summary>
    public float groupCdTime;
    /// <summary>
    /// The RemainGroupCdTime setter keeps this at 0 or above. FrameUpdate relies on that clamp to
    /// see when the group cooldown ends.
    /// </summary>
    private float remainGroupCdTime;
	/// <summary>
	/// 通用技能CD
	/// </summary>
	public float actionCdTime;
	/// <summary>
	/// 抗性类型
	/// </summary>
	public int resistType;
	/// <summary>
	/// 通用技能CD剩余
	/// </summary>
	public static float commonActionRemainTime = 0f;
	/// <summary>
	/// 通用技能CD总时间
	/// </summary>
	public static float commonActionTotalTime = 0f;
    /// <summary>
    /// 是否需要冲向目标
    /// </summary>
    public bool shiftToTarget = false;
    /// <summary>
    /// 最大冲向距离
    /// </summary>
    public int maxToTargetDistance = 0;
    /// <summary>
    /// 冲向特效
    /// </summary>
    public int distanceEffectId = 0;
    /// <summary>
    /// 是否显示技能持续时间
    /// </summary>
    public bool showActionTime = true;
    /// <summary>
    /// 技能范围
    /// </summary>
    public int skillRange;
    /// <summary>
    /// 技能是否消耗能量
    /// </summary>
    public bool useStar = false;

    // 客户端cd标志
    private float clientCdTimeStart;
    /// <summary>
    /// Local cooldown guard timed with real time, so it ignores Time.timeScale. The getter clears
    /// the flag once more than cdTime seconds have passed since the last set. For example, set at
    /// 10.0 with cdTime 1.5, it reads true until just after 11.5.
    /// </summary>
    private bool cdFlag = false;
    public bool clientCdFlag
    {
        get 
        {
            if (cdFlag && (UnityEngine.Time.realtimeSinceStartup - clientCdTimeStart) > cdTime)
            {
                cdFlag = false;
            }
            return cdFlag; 
        }
        set 
        {
            cdFlag = value; 
            // Any assignment, including false, restarts the timer.
            clientCdTimeStart = UnityEngine.Time.realtimeSinceStartup; 
        }
    }    
	/// <summary>
	/// 最后释放时间
	/// </summary>
	/// <value>The last fired time.</value>
	public float LastFiredTime
	{
		get {return lastFiredTime; }
		set { lastFiredTime = value;}
	}
    /// <summary>
    /// 消耗MP
    /// </summary>
    public int consumeMp;
    /// <summary>
    /// 消耗HP
    /// </summary>
    public int consumHp;
    /// <summary>
    /// 目标类型
    /// </summary>
    //不同目标 施法流程不同，那么使用客户端判断目标类型
    public TARGET_TYPE targetType;
    /// <summary>
    /// 最小攻击有效距离
    /// </summary>
    public int MinDist;
    /// <summary>
    /// 最小攻击有效距离的平方值
    /// </summary>
    public float sqrMinDist;
    /// <summary>
    /// 最大攻击有效距离
    /// </summary>
    public int MaxDist;
    /// <summary>
    /// 最大攻击有效距离的平方值
    /// </summary>
    public float sqrMaxDist;
    /// <summary>
    /// 技能攻击类型
    /// </summary>
    public SKILL_ATTACK_TYPE attackType;
    /// <summary>
    /// 技能名称
    /// </summary>
    public string Name;
    /// <summary>
    /// 技能音效
    /// </summary>
    public int SoundID;
    /// <summary>
    /// cd分组ID
    /// </summary>
    public int CdGroupId;
    /// <summary>
    /// 技能描述
    /// </summary>
    public string des;

    /// <summary>
    /// action 是否允许移动
    /// </summary>
    public bool canMove;
    /// <summary>
    /// 技能时是否需要面向目标
    /// </summary>
    /// <value>The face to target.</value>
    public bool needFaceTarget;

	/// <summary>
	/// 技能播放时间
	/// </summary>
	public float duration;

	/// <summary>
	/// 技能类型
	/// </summary>
	public SKILL_ACTION_TYPE actionType;
	/// <summary>
	/// 摄像机震动风格
	/// </summary>
	public CamShakeType shakeType;
	/// <summary>
	/// 摄像机震动时间
	/// </summary>
	public float shakeTime;
	public string shakeParam;
	/// <summary>
	/// 技能释放后的位移距离
	/// </summary>
	public float skillMoveDistance;
	/// <summary>
	/// 位移的方式
	/// </summary>
	public SKILL_SHIFT_TYPE shiftType;
	/// <summary>
	/// 移动速度
	/// </summary>
	public int shiftSpeed;
	/// <summary>
	/// 移动时间
	/// </summary>
	public int shiftTime;
	/// <summary>
	/// 固定坐标
	/// </summary>
	public bool fixedXy;
	/// <summary>
	/// 是否可以被受击打断
	/// </summary>
	public bool canInterrupt;

    /// <summary>
    /// 技能获取方式
    /// </summary>
    public SKILL_OBTAIN_TYPE skillObtainMethod;

    /// <summary>
    /// 技能区域特效
    /// </summary>
    public string skillAreaFxRes;
    /// <summary>
    /// 跟随骨骼名字
    /// </summary>
    public string followBoneName;
	/// <summary>
	/// 注视骨骼
	/// </summary>
	public bool followBoneFocus;
	/// <summary>
	/// 是否开启残影
	/// </summary>
	public bool phantomEnable;
	/// <summary>
	/// 残影间隔时间
	/// </summary>
	public float phantomInterval;
	/// <summary>
	/// 残影持续时间
	/// </summary>
	public float phantomDuration;
	/// <summary>
	/// 残影样式
	/// </summary>
	public int phantomStyle;
    /// <summary>
    /// 尸体对应的特效
    /// </summary>
    public int deathEffectRes;

    public List<XBSkillInfo> subSkillList;
    /// <summary>
    /// 分段伤害次数
    /// </summary>
    public int resultHits;
    /// <summary>
    /// 技能持续的特效ID
    /// </summary>
    public string attackFx;
    /// <summary>
    /// 是否为未学习的技能
    /// </summary>
    public bool unlearned;
    /// <summary>
    /// 是否可以自动战斗
    /// </summary>
    public bool canAutoFight;

    /// <summary>
    /// 上升花费时间
    /// </summary>
    public int jumpUpTime = 0;

    /// <summary>
    /// 下落花费时间
    /// </summary>
    public int jumpDownTime = 0;

    /// <summary>
    /// Static and shared by every skill instance, so at most one FrameUpdate call per frame ticks
    /// the common cooldown.
    /// </summary>
    private static int updateFrame = -1;

    public XBSkillInfo() {}

    /// <summary>
    /// A null item leaves every field at its default and subSkillList null, the same as the
    /// parameterless constructor.
    /// </summary>
    public XBSkillInfo(ProtoSkill.RoleSkillItem skill)
    {
        if (skill == null)
            return;

        this.id = skill.skillId;
		this.type = skill.skillType;
        this.iconId = skill.iconId;
        // Milliseconds to seconds: a cd of 1500 becomes 1.5.
        this.cdTime = skill.cd / 1000.0f;
        this.actionID = skill.actionId;
        this.effectResName = skill.effectId.ToString();
        this.bulletFxRes = skill.bulletFx.ToString();
        this.beHitFxRes = skill.hitedEffectId.ToString();
        this.remainCdTime = skill.remainTime / 1000.0f;
        this.consumHp = skill.consumeHp;
        this.consumeMp = skill.consumeMp;
        this.targetType = (TARGET_TYPE)skill.targetType;
        this.MinDist = skill.minDistance;
        // Squares are kept so range checks can compare squared distances without a square root. A
        // minDistance of 3 gives 9.
        this.sqrMinDist = skill.minDistance * skill.minDistance;
        this.MaxDist = skill.maxDistance;
        this.sqrMaxDist = skill.maxDistance * skill.maxDistance;
        this.attackType = (SKILL_ATTACK_TYPE)skill.attackType;
        this.Name = skill.skillName;
        this.SoundID = skill.musicId;
        this.CdGroupId = skill.intervalId;
        this.duration = skill.skillHoldTime / 1000.0f;// 持续时间要小于cd时间

		this.actionType = (SKILL_ACTION_TYPE)skill.skillHoldType;
		this.canMove = skill.canMove == 1;
		this.needFaceTarget = skill.faceToTarget == 1;
		this.shakeType = (CamShakeType)skill.shakeType;
		this.shakeTime = skill.shakeTime;
		this.shakeParam = skill.shakeParam;
        this.des = skill.detail;
		this.fixedXy = skill.fixedXy;
        this.canInterrupt = skill.skillInterrupt;
		this.actionCdTime = skill.actionTime / 1000.0f;
		this.resistType = skill.resistType;
		this.index = skill.index;
        this.shiftType = (SKILL_SHIFT_TYPE)skill.shiftType;
        this.shiftSpeed = skill.shiftSpeed;
        this.shiftTime = skill.shiftTime;
        //初始化技能的获取方式
        this.skillObtainMethod = (SKILL_OBTAIN_TYPE)skill.skillObtainMethod;
        //初始化技能范围特效
        this.skillAreaFxRes = skill.skillAreaFxRes.ToString();
        //初始化技能跟随骨骼特殊处理
        string[] tempTarget = skill.followBoneName.Split(',');
        // A value with exactly one comma, such as "a,b", keeps only "a" and turns on
        // followBoneFocus. Any other value is kept whole and followBoneFocus stays false.
        if (null != tempTarget && 2 == tempTarget.Length)
        {
            this.followBoneName = tempTarget[0];
			this.followBoneFocus = true;
        }
        else
        {
            this.followBoneName = skill.followBoneName;
        }
        this.deathEffectRes = skill.deathEffect;
        // Always allocated here, even when the server sends no sub skills, so server-built skills
        // get an empty list rather than null.
        subSkillList = new List<XBSkillInfo>();
        foreach (ProtoSkill.RoleSkillItem item in skill.subSkillList)
        {
            XBSkillInfo subSkill = new XBSkillInfo(item);
            subSkill.parentSkill = this;
            subSkillList.Add(subSkill);
        }

        this.resultHits = skill.subsectionHurt;
        this.attackFx = skill.effectId2.ToString();
        this.unlearned = skill.unlearned;
        // Inverted: holdNotUse true means auto fight leaves this skill out.
        this.canAutoFight = !skill.holdNotUse;
		this.phantomStyle = skill.phantomStyle;
		this.phantomEnable = skill.phantomEnable;
		// Milliseconds to seconds, like cd and duration.
		this.phantomInterval = skill.phantomInterval / 1000.0f;
		this.phantomDuration = skill.phantomDuration / 1000.0f;

        this.jumpUpTime = skill.flyUpTime;
        this.jumpDownTime = skill.flyDownTime;
        shiftToTarget = skill.shiftToTarget;
        maxToTargetDistance = skill.maxToTargetDistance;
        distanceEffectId = skill.distanceEffectId;
        showActionTime = skill.showActionTime;
        skillRange = skill.skillRange;
        useStar = skill.useStar;
    }

    /// <summary>
    /// Fraction of the cooldown still left: 1 just after firing, 0 when ready. A remainCdTime of 3
    /// with a cdTime of 10 gives 0.3. A cdTime of 0 returns 0 instead of dividing by zero.
    /// </summary>
    public float CDProgress
    {
        get
        {
            if (this.cdTime == 0f)
                return 0f;
            return this.remainCdTime / this.cdTime;
        }
    }

    public int IconRes
    {
        get
        {
            return this.iconId;
        }
    }

    public bool HaveCD
    {
        get
        {
            return true;
        }
    }

	public int Index
	{
		get
		{
			return index;
		}
	}

	public float RemainGroupCdTime
	{
		get { return remainGroupCdTime;}
		// Negative values are stored as 0, so the countdown lands exactly on 0 and the equality
		// test in FrameUpdate can fire.
		set { remainGroupCdTime = value > 0 ? value : 0;}
	}

    /// <summary>
    /// 由角色自己刷新
    /// </summary>
    public void FrameUpdate(float delta)
    {
        if (remainCdTime > 0)
        {
            remainCdTime -= delta;
            if (remainCdTime < 0)
                remainCdTime = 0;
        }
		// The UI is notified once, on the frame the group cooldown reaches 0.
		if (RemainGroupCdTime > 0) {
			RemainGroupCdTime -= delta;
			if(RemainGroupCdTime == 0)
			{
				// 组cd完成通知UI
				RoleCharacter.GetInstance ().RoleCombatController.NotifyUIUpdate (this);
			}
		}
		#region 通用技能cd更新
		// commondAction关乎所有技能,同一帧刷新时间会导致cd加速
		if (commonActionRemainTime > 0 && updateFrame != UnityEngine.Time.frameCount) {
			// Mark the frame before subtracting. With five skills updated in one frame and a delta
			// of 0.02, only the first call subtracts, so the common cooldown drops by 0.02 instead
			// of 0.1.
			updateFrame = UnityEngine.Time.frameCount;
			commonActionRemainTime -= delta;
			if(commonActionRemainTime < 0)
			{
				commonActionRemainTime = 0;
			}
		} 
		#endregion 
    }

    public override string ToString()
    {
        string str = "[XBSkillInfo]";
        str += "id[" + id + "] Name[" + Name + "] actionID[" + actionID + 
               "]effectID[" + effectResName + "]TargetType[" + targetType + 
               "]actionType[" + actionType + "]canMove[" + canMove + "]needFaceTarget[" + needFaceTarget + "]";
        return str;
    }
}
