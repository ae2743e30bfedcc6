/*
 * Shared integer vocabularies for actors. TokenTypeEnum numbers the currency-like tokens that
 * XBActor.SetTokenAtt and GetTokenAtt switch on. XBActorCommon holds the bits of XBActor's flag
 * word and the bits of its server-sent state word, plus composite masks built over those state
 * bits. Its nested PropertyDefine holds the attribute ids that SetAtt and GetAtt switch on, and
 * GetAttName turns an id into localized display text. Several ids have no case in those XBActor
 * switches, such as the tokens Exp, Goods and GoodOrBad and most attribute ids from 21 up, so
 * sending them changes no stored field.
 */
using UnityEngine;

/// <summary>
/// 钱币类型
/// </summary>
public class TokenTypeEnum
{       
    //绑定钻石
    public const int RealBindGold = 2;
    //银币
    public const int Silver = 3;

    //金币
    public const int Gold = 4;

    //点券
    public const int Coin = 5;

    //体力
    public const int Vitality = 6;
    
    //贡献
    public const int Honor = 7;

    //帮贡
    public const int GangHonor = 9;

    //经验
    public const int Exp = 10; //10

    //物品
    public const int Goods = 11;

    //威望
    public const int Prestige = 12;

    //军功
    public const int Star = 13;

    //技能点
    public const int TotalSkillPoint = 14;

    //技能点
    public const int CurSkillPoint = 15;

    //符文
    public const int RuneGossip = 16;

    //功勋 
    public const int HallRank = 17;

    //耐久
    public const int Stanima = 18;

    //战旗  
    public const int Zq = 19;

    //变身魂  
    public const int ShapeshiftSoul = 21;

    //探宝积分
    public const int TreasurePoint = 22;


    //正邪度
    public const int GoodOrBad = 23;

    //天命点
    public const int WhellPoint = 24;
    //护体真气
    public const int GoldBodyVigour = 25;

    //体力上限
    public const int VitalityMax = 26;

    //逃跑次数
    public const int EscapeLife = 29;

    //善恶
    public const int Morality = 30;

    //衣橱点数
    public const int WardrodePoint = 31;

    //灵石
    public const int Mana = 34;

    //神玉
    public const int GodJade = 35;

    //仙玉
    public const int Immortal = 36;

    //灵气
    public const int Essence = 37;

    //江湖恩怨
    public const int FriendShip = 38;

    //秘境
    public const int TowerPoint = 39;

    //丹砂
    public const int Elixir = 40;

}

/// <summary>
/// Holds only constants, the nested PropertyDefine and one conversion helper; it has no instance
/// state.
/// </summary>
public class XBActorCommon
{
    

    #region 状态标志位 Flag
    
    /// <summary>
    /// Each flag is one bit and must stay distinct from the others. Bits 5, 9-11 and 28 are not
    /// assigned in this list. The in-combat and escort-carrying bits that the auto fight and
    /// follow managers test are bits 1 and 2.
    /// </summary>
    public const int FLAG_IN_COPY = 1 << 0;                          //进入副本, cleared when the player's bip is ready
    public const int FLAG_ACTOR_IN_COMBAT = 1 << 1;
    public const int FLAG_ACTOR_CARRY_YAN = 1 << 2;
    public const int FLAG_INVISIBLE = 1 << 3;
	public const int FLAG_SELECT_PRIORITY = 1 << 4;                  //选中优先级高，战斗状态中优选
	public const int FLAG_FLY2 = 1 << 6;
	public const int FLAG_FLY = 1 << 7;
    public const int FLAG_FLASH = 1 << 8;
    public const int FLAG_ACTOR_IN_TRANSFORMATION = 1 << 12;
    public const int FLAG_ACTOR_TRANSFORM = 1 << 13;              //变身中（7231作为上马动作是否完成标志）
    public const int FLAG_ACTOR_DEAD = 1 << 14;              //死亡标志
    public const int FLAG_ACTOR_CHONGFENG= 1 << 15;             //冲锋活动标志
    public const int FLAG_ACTOR_TRANS72 = 1 << 24;              //7231副本中通过72变换为加强boss

    /// <summary>
    /// The four layer bits are declared out of order but occupy bits 16 to 19: tile 16, top 17,
    /// bottom 18, effect 19.
    /// </summary>
    public const int FLAG_BOTTOM_LAYER = 1 << 18;
    public const int FLAG_TOP_LAYER = 1 << 17;
    public const int FLAG_EFFECT_LAYER = 1 << 19;
    public const int FLAG_TILE_LAYER = 1 << 16;

    public const int FLAG_EFFECT_ONTARGET = 1 << 20;
    public const int FLAG_EFFECT_FOLLOW = 1 << 21;

    public const int FLAG_EFFECT_PROCESS = 1 << 22;
    public const int FLAG_EFFECT_LAST = 1 << 23;
    
    public const int FLAG_ACTIVE = 1 << 25;
    public const int FLAG_DESTROYED = 1 << 26;
    public const int FLAG_DISABLE = 1 << 27;
    public const int FLAG_READY_DESTROY = 1 << 29;
    //播放过场动画时始终显示的物体
    public const int FLAG_CENIMATIC_OBJ = 1 << 30;

    /// <summary>
    /// 动态分配的XB_Actor，非以Map形式初始化生成的，比如技能特效，由skillsender或skillTraget分配的
    /// </summary>
    public const int FLAG_DYNAMIC_ALLOC = 1 << 31;

    /// <summary>
    /// ~0 has all 32 bits set, including FLAG_DYNAMIC_ALLOC's bit 31, which alone equals
    /// int.MinValue. RemoveFlag with this mask clears the word, and CheckFlag with it asks whether
    /// any flag at all is set.
    /// </summary>
    public const int FLAG_ALL_FLAGS = ~0;
    #endregion

    #region 角色行为状态ActorState
    /// <summary>
    /// State bits 0 to 18 are each used exactly once. The server replaces the whole word through
    /// PROPERTY_STATE, and XBActor.HaveState tests it against these bits or the masks below.
    /// </summary>
    public const int XB_ACTOR_STATE_FIX = 1 << 0;			//角色定在原地（可取消）
	public const int XB_ACTOR_STATE_SILENCE = 1 << 1;		//沉默 （无法释放技能 可以使用物品 可取消）
	public const int XB_ACTOR_STATE_STUN = 1 << 2;			//眩晕（无法释放技能 技能物品都无法使用 闪屏 可取消）
	public const int XB_ACTOR_STATE_DISARM = 1 << 3;		//缴械（无法使用物品 可释放技能 可取消）
	public const int XB_ACTOR_STATE_CRIT = 1 << 4;			//状态暴击（无任何反应 需要客户端特殊表现 播放 【暴击】） - 最高优先级怪物反击技能准备好、朝角色移动
	public const int XB_ACTOR_STATE_HIT_TO_FLY = 1 << 5;	//被击飞（角色被击飞 起身 不可操作 不可取消）
	public const int XB_ACTOR_STATE_KNOCK_DOWN = 1 << 6;	//被击倒/脱离战斗（角色倒地 起身 不可操作 不可取消）
	public const int XB_ACTOR_STATE_HIT_TO_BACK = 1 << 7;	//击退：击中后被强制退开	
    public const int XB_ACTOR_LEAD_TO_ATTACK = 1 << 8;      //强行吸引目标走动，（宠物模型，需取消控制）吸引过来后，播 攻击动画
    public const int XB_ACTOR_SKILL_INDICATOR = 1 << 9;		//表示准备指示释放技能
    public const int XB_ACTOR_STATE_INVINCIBLE = 1 << 10;	    //无敌
    public const int XB_ACTOR_STATE_IMMUNE = 1 << 11;	    //免疫攻击
    public const int XB_ACTOR_STATE_GIVE_EXP_1 = 1 << 12;	//一级给玩家经验
    public const int XB_ACTOR_STATE_XUWU = 1 << 13;	    //虚物,不受地图障碍阻挡
    public const int XB_ACTOR_STATE_BAITANG = 1 << 14;	    //摆摊状态
    public const int XB_ACTOR_STATE_HIDE = 1 << 15;	    //自身隐藏
    public const int XB_ACTOR_STATE_NO_DEAD = 1 << 16;	    //不会死亡
    public const int XB_ACTOR_STATE_SOUL = 1 << 17;	    //魂兽变身状态
    public const int XB_ACTOR_STATE_GIVE_EXP_2 = 1 << 18;	//二级系统给玩家经验
    /// <summary>
    /// Sum of two distinct bits, so it equals their OR: 4096 + 262144 = 266240. Masks that include
    /// it bring in both levels at once.
    /// </summary>
    public const int XB_ACTOR_STATE_GIVE_EXP = XB_ACTOR_STATE_GIVE_EXP_1 + XB_ACTOR_STATE_GIVE_EXP_2;	//一级/二级系统给玩家经验

    /// <summary>
    /// With HaveState, any one of these bits blocks movement: stun, fix, hit-to-fly, knock-down,
    /// hit-to-back, stall, or either exp-giving level. Silence or disarm alone does not block it.
    /// </summary>
    public const int XB_ACTOR_STATE_CANNOT_MOVE = XB_ACTOR_STATE_STUN
        | XB_ACTOR_STATE_FIX | XB_ACTOR_STATE_HIT_TO_FLY
        | XB_ACTOR_STATE_KNOCK_DOWN | XB_ACTOR_STATE_HIT_TO_BACK
        | XB_ACTOR_STATE_BAITANG | XB_ACTOR_STATE_GIVE_EXP;  //不能移动
    /// <summary>
    /// Equals 4 | 2 | 8 | 128 = 142. Unlike CANNOT_MOVE it includes silence and disarm, and it
    /// leaves out fix.
    /// </summary>
    public const int XB_ACTOR_STATE_BEHIT = XB_ACTOR_STATE_STUN | XB_ACTOR_STATE_SILENCE
        | XB_ACTOR_STATE_DISARM | XB_ACTOR_STATE_HIT_TO_BACK; //被击不能移动
    /// <summary>
    /// Equals CANNOT_MOVE with fix removed and silence added. So a fixed actor can still cast,
    /// while a silenced actor can still move.
    /// </summary>
    public const int XB_ACTOR_STATE_CANNOTSKILL = XB_ACTOR_STATE_STUN | XB_ACTOR_STATE_SILENCE
        | XB_ACTOR_STATE_HIT_TO_FLY | XB_ACTOR_STATE_KNOCK_DOWN | XB_ACTOR_STATE_HIT_TO_BACK
        | XB_ACTOR_STATE_BAITANG | XB_ACTOR_STATE_GIVE_EXP;  //不能技能
    /// <summary>
    /// Equals 1 | 2 | 4 = 7, so fix, silence or stun each count as controlled.
    /// </summary>
    public const int XB_ACTOR_STATE_UNDER_CONTROL = XB_ACTOR_STATE_FIX | XB_ACTOR_STATE_SILENCE
        | XB_ACTOR_STATE_STUN;  //被控制
    /// <summary>
    /// CANNOT_MOVE without stun and fix, which leaves bits 5, 6, 7, 12, 14 and 18.
    /// </summary>
    public const int XB_ACTOR_STATE_EXTERL_MOVE = XB_ACTOR_STATE_HIT_TO_FLY
        | XB_ACTOR_STATE_KNOCK_DOWN | XB_ACTOR_STATE_HIT_TO_BACK
        | XB_ACTOR_STATE_BAITANG | XB_ACTOR_STATE_GIVE_EXP;   //外力移动

    public const float AUTO_RIDE_OUTOF_COMBAT_TIME = 2f;

    #endregion

    #region 属性定义
    /// <summary>
    /// Attribute ids in groups: 0-20 are core stats and 21-35 are the extension stats, named in
    /// order by the comment list before BASE_HP_PERCENT. 36-43 are pierce, resist and magic stats,
    /// 50-54 are base attributes, and 63-67 cover soul, rim style and the special currency. 44-49
    /// and 55-62 are unassigned.
    /// </summary>
    public class PropertyDefine
    {
        //////////////////////////////////////////////////
        //战斗属性表
        //////////////////////////////////////////////////
        //HP
        public const int ATT_HP = 0;
        //MP
        public const int ATT_MP = 1;
        //HP_MAX
        public const int ATT_HP_MAX = 2;
        //MP_MAX
        public const int ATT_MP_MAX = 3;

        //攻击力			ATTACK
        public const int PROPERTY_ATTACK = 4;
        //防御   			DEF
        public const int PROPERTY_DEF = 5;
        //元素抗性			ELEMENT_IMMUNITY
        public const int PROPERTY_ELEMENT_IMMUNITY = 6;
        //暴击抵抗			CRIT_REDUCE
        public const int PROPERTY_CRIT_RESISTANCE = 7;
        //暴击减伤			RESIST_CRIT
        public const int PROPERTY_CRIT_DAMAGE_RESISTANCE = 8;
        //闪避			EVADE
        public const int PROPERTY_EVADE = 9;
        //神秘穿透值		HOLY_DAMAGE
        public const int PROPERTY_HOLY_DAMAGE = 10;
        //元素攻击		ELEMENT_DAMAGE
        public const int PROPERTY_ELEMENT_DAMAGE = 11;
        //命中值			HIT
        public const int PROPERTY_HIT = 12;
        //暴击率			CRIT
        public const int PROPERTY_CRIT = 13;
        //伤害加成		SHANGHAI
        public const int PROPERTY_CRIT_DAMAGE = 14;
        //移动速度    	SPEED
        public const int PROPERTY_SPEED = 15;
        //状态   			STATE
        public const int PROPERTY_STATE = 16;
        //经验上限
        public const int PROPERTY_MAX_EXP = 17;
        //战斗力
        public const int PROPERTY_BATTLE_SCORE = 18;
        //献祭经验上限
        public const int PROPERTY_ENERGY_MAX = 19;
        //献祭经验
        public const int PROPERTY_CUR_ENERGY = 20;

        //////////////////////////////////////////////////
        //战斗属性表扩展
        //////////////////////////////////////////////////
        // 气血百分比
        // 攻击力百分比
        // 防御百分比
        // 命中百分比
        // 闪避百分比
        // 暴击百分比
        // 暴击抵抗百分比
        // 控制命中
        // 控制抵抗
        // 吸血
        // 伤害增加
        // 伤害抵抗
        // 经验加成百分比
        // 杀戮光环
        // 真实经验加成百分比
        public const int BASE_HP_PERCENT = 21;
        public const int BASE_ATT_PERCENT = 22;
        public const int BASE_DEFEND_PERCENT = 23;
        public const int BASE_HIT_PERCENT = 24;
        public const int BASE_EVADE_PERCENT = 25;
        public const int BASE_CRIT_PERCENT = 26;
        public const int BASE_CRIT_RESISTANCE_PERCENT = 27;
        public const int CONTROL_REDUCE = 28;
        public const int CONTROL_IMMUNIZE = 29;
        public const int VAMPIRE = 30;
        public const int DAMAGE_INCREASE = 31;
        public const int DAMAGE_REDUCE = 32;
        public const int FIRE_EXP_RATE = 33;
        public const int KILL_LUCK = 34;
        public const int REAL_FIRE_EXP_RATE = 35;

        /// <summary>
        /// Ids 36-43 have names in GetAttName's 900 block, but XBActor.SetAtt and GetAtt have no
        /// case for them.
        /// </summary>
        public const int PHYSIC_PIERCE = 36;                  //增加物理穿透
        public const int MAGIC_PIERCE = 37;                  //增加法术穿透
        public const int PHYSIC_RESIST = 38;                  //物理抗性
        public const int MAGIC_RESIST = 39;                  //法术抗性
        public const int MAGIC_ATK = 40;                       //法术攻击
        public const int MAGIC_DEF = 41;                       //法术防御
        public const int MAGIC_ATK_PERCENT = 42;          //法术攻击加成百分比
        public const int MAGIC_DEK_PERCENT = 43;          //法术防御加成百分比

        //attribute
        public const int ATTR_INTE = 50;//智力
        /// <summary>
        /// The base attributes continue GetAttName's 900 block at 908-912.
        /// </summary>
        public const int ATTR_AGI = 51;//敏捷
        public const int ATTR_STR = 52;//力量
        public const int ATTR_STA = 53;//体力
        public const int ATTR_SPI = 54;//精神

        //红蓝属性
        public const int ATTR_SOUL = 63;//当前红蓝量
        /// <summary>
        /// XBActor.SetAtt can set it and GetAtt can read it, while ATTR_SOUL is only readable
        /// there.
        /// </summary>
        public const int ATTR_SOUL_MAX = 64;//红蓝上限

        //头像框样式
        public const int RIM_STYLE = 65;//边框使用，按位判断

        //当前专有货币（如点券龙珠什么的）
        public const int CAREA_SPEC_POW = 66;
        //专有货币上限
        public const int CAREA_SPEC_POW_MAX = 67;

        /// <summary>
        /// Maps an id to a localized name through ManualLangCommon string ids. Ids 0-35 use 200
        /// plus the id, so PROPERTY_DEF (5) becomes 205. Ids 36-54 and 63-64 use a block running
        /// 900-914 that skips the id gaps: ATTR_INTE (50) is 908 and ATTR_SOUL (63) is 913.
        /// RIM_STYLE and the two CAREA_SPEC_POW ids have no case and get no name.
        /// </summary>
        public static string GetAttName(int attType, bool colon = false)
        {
            string str = string.Empty;

            switch (attType)
            {
                case ATT_HP:
                    str = ManualLangCommon.GetString(200);
                    break;
                case ATT_MP:
                    str = ManualLangCommon.GetString(201);
                    break;
                case ATT_HP_MAX:
                    str = ManualLangCommon.GetString(202);
                    break;
                case ATT_MP_MAX:
                    str = ManualLangCommon.GetString(203);
                    break;
                case PROPERTY_ATTACK:
                    str = ManualLangCommon.GetString(204);
                    break;
                case PROPERTY_DEF:
                    str = ManualLangCommon.GetString(205);
                    break;
                case PROPERTY_ELEMENT_IMMUNITY:
                    str = ManualLangCommon.GetString(206);
                    break;
                case PROPERTY_CRIT_RESISTANCE:
                    str = ManualLangCommon.GetString(207);
                    break;
                case PROPERTY_CRIT_DAMAGE_RESISTANCE:
                    str = ManualLangCommon.GetString(208);
                    break;
                case PROPERTY_EVADE:
                    str = ManualLangCommon.GetString(209);
                    break;
                case PROPERTY_HOLY_DAMAGE:
                    str = ManualLangCommon.GetString(210);
                    break;
                case PROPERTY_ELEMENT_DAMAGE:
                    str = ManualLangCommon.GetString(211);
                    break;
                case PROPERTY_HIT:
                    str = ManualLangCommon.GetString(212);
                    break;
                case PROPERTY_CRIT:
                    str = ManualLangCommon.GetString(213);
                    break;
                case PROPERTY_CRIT_DAMAGE:
                    str = ManualLangCommon.GetString(214);
                    break;
                case PROPERTY_SPEED:
                    str = ManualLangCommon.GetString(215);
                    break;
                case PROPERTY_STATE:
                    str = ManualLangCommon.GetString(216);
                    break;
                case PROPERTY_MAX_EXP:
                    str = ManualLangCommon.GetString(217);
                    break;
                case PROPERTY_BATTLE_SCORE:
                    str = ManualLangCommon.GetString(218);
                    break;
                case PROPERTY_ENERGY_MAX:
                    str = ManualLangCommon.GetString(219);
                    break;
                case PROPERTY_CUR_ENERGY:
                    str = ManualLangCommon.GetString(220);
                    break;
                case BASE_HP_PERCENT:
                    str = ManualLangCommon.GetString(221);
                    break;
                case BASE_ATT_PERCENT:
                    str = ManualLangCommon.GetString(222);
                    break;
                case BASE_DEFEND_PERCENT:
                    str = ManualLangCommon.GetString(223);
                    break;
                case BASE_HIT_PERCENT:
                    str = ManualLangCommon.GetString(224);
                    break;
                case BASE_EVADE_PERCENT:
                    str = ManualLangCommon.GetString(225);
                    break;
                case BASE_CRIT_PERCENT:
                    str = ManualLangCommon.GetString(226);
                    break;
                case BASE_CRIT_RESISTANCE_PERCENT:
                    str = ManualLangCommon.GetString(227);
                    break;
                case CONTROL_REDUCE:
                    str = ManualLangCommon.GetString(228);
                    break;
                case CONTROL_IMMUNIZE:
                    str = ManualLangCommon.GetString(229);
                    break;
                case VAMPIRE:
                    str = ManualLangCommon.GetString(230);
                    break;
                case DAMAGE_INCREASE:
                    str = ManualLangCommon.GetString(231);
                    break;
                case DAMAGE_REDUCE:
                    str = ManualLangCommon.GetString(232);
                    break;
                case FIRE_EXP_RATE:
                    str = ManualLangCommon.GetString(233);
                    break;
                case KILL_LUCK:
                    str = ManualLangCommon.GetString(234);
                    break;
                case REAL_FIRE_EXP_RATE:
                    str = ManualLangCommon.GetString(235);
                    break;
                case PHYSIC_PIERCE:
                    str = ManualLangCommon.GetString(900);
                    break;
                case MAGIC_PIERCE:
                    str = ManualLangCommon.GetString(901);
                    break;
                case PHYSIC_RESIST:
                    str = ManualLangCommon.GetString(902);
                    break;
                case MAGIC_RESIST:
                    str = ManualLangCommon.GetString(903);
                    break;
                case MAGIC_ATK:
                    str = ManualLangCommon.GetString(904);
                    break;
                case MAGIC_DEF:
                    str = ManualLangCommon.GetString(905);
                    break;
                case MAGIC_ATK_PERCENT:
                    str = ManualLangCommon.GetString(906);
                    break;
                case MAGIC_DEK_PERCENT:
                    str = ManualLangCommon.GetString(907);
                    break;
                case ATTR_INTE:
                    str = ManualLangCommon.GetString(908);
                    break;
                case ATTR_AGI:
                    str = ManualLangCommon.GetString(909);
                    break;
                case ATTR_STR:
                    str = ManualLangCommon.GetString(910);
                    break;
                case ATTR_STA:
                    str = ManualLangCommon.GetString(911);
                    break;
                case ATTR_SPI:
                    str = ManualLangCommon.GetString(912);
                    break;
                case ATTR_SOUL:
                    str = ManualLangCommon.GetString(913);
                    break;
                case ATTR_SOUL_MAX:
                    str = ManualLangCommon.GetString(914);
                    break;
            }

            // The colon is appended even when no case matched, so GetAttName(PROPERTY_DEF, true)
            // gives text 205 followed by a colon.
            if (colon)
            {
                str += ":";
            }

            return str;
        }
    }
    #endregion

    #region ----- 工具 -----
    /// <summary>
    /// Same 10000 scale as XBActor.IntToFloat, using float division: 15000 becomes 1.5 and 5
    /// becomes 0.0005. XBActor.SetAtt uses it for PROPERTY_SPEED.
    /// </summary>
    public static float IntPropertyToFloat(int intValue)
    {
        return intValue / 10000f;
    } 
    #endregion
}
