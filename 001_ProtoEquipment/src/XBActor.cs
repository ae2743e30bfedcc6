/*
 * Client-side model of one game actor, built on CharacterModel. It keeps a bit-flag word, a
 * server-sent state bitmask, current and max vitals, combat stats and currency-like token values
 * in characterData, property and the base class's basicData. Updates arrive as (type id, int
 * value) pairs through SetAtt and SetTokenAtt, whose switches send each id to a field, a manager
 * singleton or a setter. After that they raise AttChangeEvt or tokenAttChangeEvt with the same
 * pair, whether or not the id had a case. GetTokenAtt reads back the same token ids, while GetAtt
 * answers far fewer ids than SetAtt accepts. Fractional values travel as integers scaled by 10000.
 */
using UnityEngine;

public class XBActor : CharacterModel
{
    //基础属性
    public XBCharacterData characterData;
    //实时战斗属性
    public XBCharacterCombatProperty property;

    /// <summary>
    /// Bit word of XBActorCommon.FLAG_* values. Being private, it is changed only through AddFlag
    /// and RemoveFlag, and read through Flag, HaveFlag and CheckFlag.
    /// </summary>
    private int mFlag;
    /// <summary>
    /// Behaviour-state bitmask of XBActorCommon.XB_ACTOR_STATE_* bits. Its only writer is SetAtt's
    /// PROPERTY_STATE case, which replaces the whole word rather than merging bits into it;
    /// ActorState, HaveState and GetAtt read it.
    /// </summary>
    private int mActorState;
    public int transformAction;
    /// <summary>
    /// Fixed-point scale shared by IntToFloat and FloatToInt, so four decimal digits survive the
    /// integer form: 1.2345 travels as 12345.
    /// </summary>
    private const float FLOAT_VALUE_SCALE = 10000f;

    /// <summary>
    /// Passes the actor type's int value and the id to CharacterModel and creates fresh data
    /// holders. It also points basicData's next-level lookup at GetNextLevelExp, so level-up
    /// experience comes from the level table.
    /// </summary>
    public XBActor(XBActorType type,string id)
        :base((int)type,id)
    {
        characterData = new XBCharacterData();
        property = new XBCharacterCombatProperty();
        basicData.GetNextLevelExp = GetNextLevelExp;
    }
    

    public int Flag { get { return mFlag; } }

    /// <summary>
    /// Sets every bit of flag and leaves the others alone; adding a bit that is already set changes
    /// nothing. Example: mFlag 0b0101 with AddFlag(0b0010) becomes 0b0111.
    /// </summary>
    public void AddFlag(int flag)
    {
        mFlag = mFlag | flag;
    }

    /// <summary>
    /// Clears exactly the bits of flag by AND-ing with its complement. 0b0111 with
    /// RemoveFlag(0b0010) leaves 0b0101, and RemoveFlag(XBActorCommon.FLAG_ALL_FLAGS) zeroes the
    /// whole word.
    /// </summary>
    public void RemoveFlag(int flag)
    {
        mFlag = mFlag & (~flag);
    }

    /// <summary>
    /// The overlap must come out positive. For masks below bit 31 that means at least one shared
    /// bit, not all of them, so a multi-bit mask answers true as soon as any member is set.
    /// </summary>
    public bool HaveFlag(int flag)
    {
        return (mFlag & flag) > 0;
    }

    #region --------------------------------------------- 基础状态
    public int ActorState { get { return mActorState; } }

    /// <summary>
    /// Same any-bit test against the state word. A composite mask such as
    /// XB_ACTOR_STATE_CANNOT_MOVE answers true when any single one of its member states is active.
    /// </summary>
    public bool HaveState(int state)
    {
        return (mActorState & state) > 0;
    }

    public int CurHp
    {
        get { return characterData.curHp; }
    }

    public int CurMp
    {
        get { return characterData.curMp; }
    }

    /// <summary>
    /// The energy pair is written only by SetAtt's PROPERTY_CUR_ENERGY and PROPERTY_ENERGY_MAX
    /// cases. Those cases apply no clamp and raise no event beyond AttChangeEvt.
    /// </summary>
    public int CurEnergy
    {
        get { return characterData.curEnergy; }
    }

    public int MaxEnergy
    {
        get { return characterData.maxEnergy; }
    }
    public int MaxHp
    {
        get { return characterData.maxHp; }
    }

    public int MaxMp
    {
        get { return characterData.maxMp; }
    }

    /// <summary>
    /// The pow pair is written by SetPow and SetPowMax, which SetAtt calls for CAREA_SPEC_POW and
    /// CAREA_SPEC_POW_MAX.
    /// </summary>
    public int CurPow
    {
        get { return characterData.powValue; }
    }

    public int MaxPow
    {
        get { return characterData.powMax; }
    }

    /// <summary>
    /// This class never writes soulValue. SetAtt handles ATTR_SOUL_MAX but has no ATTR_SOUL case,
    /// and GetAtt only reads ATTR_SOUL.
    /// </summary>
    public int CurSoul
    {
        get { return characterData.soulValue; }
    }

    public int MaxSoul
    {
        get { return characterData.soulMax; }
    }


    /// <summary>
    /// Already a float: SetAtt's PROPERTY_SPEED case divides the integer it receives by 10000
    /// before storing it here.
    /// </summary>
    public float MoveSpeed { get { return characterData.moveSpeed; } }
    
    /// <summary>
    /// Looks the level's row up in the LevelDataForm singleton and returns its maxExp. A level with
    /// no row yields 0.
    /// </summary>
    private int GetNextLevelExp(int level)
    {
        var data = LevelDataForm.GetInstance().GetLevelData(level);
        if (data == null)
        {
            return 0;
        }
        return data.maxExp;
    }
    #endregion

    /// <summary>
    /// Uses a nonzero test instead of HaveFlag's &gt; 0. An overlap that includes bit 31
    /// (FLAG_DYNAMIC_ALLOC, which is int.MinValue) is negative, and this test still reports it as
    /// set.
    /// </summary>
    public bool CheckFlag(int flag)
    {
        return (mFlag & flag) != 0;
    }

    #region Hp Mp

    /// <summary>
    /// Applies a signed delta, clamps the result into 0..maxHp, then notifies with the clamped
    /// value. Example: with curHp 50 and maxHp 100, delta -80 gives -30 and stores 0, and delta +70
    /// gives 120 and stores 100.
    /// </summary>
    public virtual void ChangeHP(int delta)
    {
        int newHp = characterData.curHp + delta;
        if (newHp < 0)
        {
            characterData.curHp = 0;
        }
        else if (newHp > characterData.maxHp)
        {
            characterData.curHp = characterData.maxHp;
        }
        else
        {
            characterData.curHp = newHp;
        }

        InvokeHpChange(characterData.curHp);
    }
    
    /// <summary>
    /// Plain assignment with no upper clamp. A negative value is dropped entirely: nothing is
    /// stored and no HP event fires. SetAtt's ATT_HP case still raises AttChangeEvt afterwards.
    /// </summary>
    public virtual void SetHp(int value)
    {
        if (value >= 0)
        {
            characterData.curHp = value;
            InvokeHpChange(characterData.curHp);
        }
    }

    /// <summary>
    /// Unlike SetHp, this stores any value, negatives included, and always notifies.
    /// </summary>
    public virtual void SetMp(int value)
    {
        characterData.curMp = value;
        InvokeMpChange(characterData.curMp);
    }

    /// <summary>
    /// Same clamp as ChangeHP, here into 0..maxMp. It is not virtual, so subclasses cannot replace
    /// it.
    /// </summary>
    public void ChangeMP(int delta)
    {
        int newMp = characterData.curMp + delta;
        if (newMp < 0)
        {
            characterData.curMp = 0;
        }
        else if (newMp > characterData.maxMp)
        {
            characterData.curMp = characterData.maxMp;
        }
        else
        {
            characterData.curMp = newMp;
        }

        InvokeMpChange(characterData.curMp);
    }

    /// <summary>
    /// Both pow setters store their value without any range check and then raise the argument-less
    /// InvokePowChange.
    /// </summary>
    public virtual void SetPow(int value)
    {
        characterData.powValue = value;
        InvokePowChange();
    }

    public virtual void SetPowMax(int value)
    {
        characterData.powMax = value;
        InvokePowChange();
    }

    #endregion

    //是否是boss类型
    public bool IsBoss { get { return characterData.isBoss; } }

    public int notShowHp
    {
        get { return characterData.notShowHp;}
    }

    public int notShowShape
    {
        get { return characterData.notShowShape; }
    }

    /// <summary>
    /// Virtual: XBMonster overrides it to add scene and timed rules on top of this data flag.
    /// </summary>
    public virtual bool notSelect
    {
        get { return characterData.notSelect; }
    }

    //人物死亡飞出剧情
    public int DeadMovieID { get { return characterData.deadMovieID; } }

    #region relation
    /// <summary>
    /// The setter stores the value and then notifies with the enum's int value on every assignment,
    /// even when the relation has not changed.
    /// </summary>
    public ACTOR_RELATION Relation
    {
        get { return characterData.relation; }
        set
        {
            characterData.relation = value;
            InvokeRelationChange((int)value);
        }
    }
    #endregion
    
    /// <summary>
    /// Like Relation, the setter notifies on every assignment. The null check lets it run when
    /// nothing is subscribed.
    /// </summary>
    public int ActorCamp 
    {
        get { return characterData.characterCamp; }
        set
        {
            characterData.characterCamp = value;
            if (SetActorCampChangeInvoke != null)
            {
                SetActorCampChangeInvoke(value);
            }
        }
    }
    public event SteinIntDele SetActorCampChangeInvoke;

    public int BornActionId
    {
        get { return characterData.bornActionId; }
    }

    public int BornEffectId
    {
        get { return characterData.bornEffectId; }
    }

    public int IdleActionId
    {
        get { return characterData.idleActionId; }
    }

    public float Radius
    {
        get { return characterData.radius; }
    }

    public bool IsPositiveMonster
    {
        get { return characterData.isPositiveMonster; }
    }

    #region Token

    public event SteinTypeValueDele tokenAttChangeEvt;
    /// <summary>
    /// Public, unlike InvokeAttChange, so other code can raise token notifications without storing
    /// anything through SetTokenAtt.
    /// </summary>
    public void InvokeTokenAttChange(int type,int value)
    {
        if (tokenAttChangeEvt != null)
        {
            tokenAttChangeEvt(type, value);
        }
    }

    /// <summary>
    /// Routes one token value by id. Some currencies (RealBindGold, Coin, Gold, Silver, RuneGossip,
    /// Elixir) go only to MoneyManager, several counters go only to basicData, and many go to both.
    /// Ids with no case, such as Exp, Goods or GoodOrBad, store nothing.
    /// </summary>
    public virtual void SetTokenAtt(int tokenAtt, int value)
    {
        switch (tokenAtt)
        {
            case TokenTypeEnum.RealBindGold:
                MoneyManager.getInstance().UpdateMoney(TokenTypeEnum.RealBindGold, value);
                break;
            case TokenTypeEnum.Coin:
                MoneyManager.getInstance().UpdateMoney(TokenTypeEnum.Coin, value);
                break;
            case TokenTypeEnum.Gold:
                MoneyManager.getInstance().UpdateMoney(TokenTypeEnum.Gold, value);
                break;
            case TokenTypeEnum.Silver:
                MoneyManager.getInstance().UpdateMoney(TokenTypeEnum.Silver, value);
                break;
            // Stored through the base class's role setter rather than basicData; GetTokenAtt reads
            // it back through getRoleZq.
            case TokenTypeEnum.Zq://战旗
                SetRoleZq(value);
                break;
            case TokenTypeEnum.GangHonor://帮贡
                SetRoleGangHonor(value);
                MoneyManager.getInstance().UpdateMoney(TokenTypeEnum.GangHonor, value);
                break;
            case TokenTypeEnum.Honor://荣誉
                SetRoleHonor(value);
                MoneyManager.getInstance().UpdateMoney(TokenTypeEnum.Honor, value);
                break;
            case TokenTypeEnum.Prestige://威望
                SetRolePrestige(value);
                MoneyManager.getInstance().UpdateMoney(TokenTypeEnum.Prestige, value);
                break;
            case TokenTypeEnum.ShapeshiftSoul://变身魂
                setRoleShapeshiftSoul(value);
                break;
            case TokenTypeEnum.Vitality://体力
                basicData.setRoleVitality(value);
                MoneyManager.getInstance().UpdateMoney(TokenTypeEnum.Vitality, value);
                break;
            case TokenTypeEnum.VitalityMax://体力上限
                basicData.setRoleVitalityMax(value);
                break;
            case TokenTypeEnum.Star:
                basicData.setRoleStar(value);
                MoneyManager.getInstance().UpdateMoney(TokenTypeEnum.Star, value);
                break;
            case TokenTypeEnum.CurSkillPoint:
                MoneyManager.getInstance().UpdateMoney(TokenTypeEnum.CurSkillPoint, value);
                basicData.SkillPoint = value;
                break;
            case TokenTypeEnum.TotalSkillPoint:
                basicData.TotalGeniusPoint = value;
                break;
            case TokenTypeEnum.RuneGossip:
                MoneyManager.getInstance().UpdateMoney(TokenTypeEnum.RuneGossip, value);
                break;
            case TokenTypeEnum.HallRank:
                basicData.HallOfFame = value;
                break;
            case TokenTypeEnum.Stanima:
                basicData.Stanima = value;
                break;
            case TokenTypeEnum.TreasurePoint:
                MoneyManager.getInstance().UpdateMoney(TokenTypeEnum.TreasurePoint, value);
                basicData.TreasurePoint = value;
                break;
            case TokenTypeEnum.EscapeLife:
                basicData.EscapeLife = value;
                break;
            case TokenTypeEnum.WhellPoint:
                basicData.WheelPoint = value;
                break;
            case TokenTypeEnum.GoldBodyVigour:
                basicData.GoldBodyVigour = value;
                MoneyManager.getInstance().UpdateMoney(TokenTypeEnum.GoldBodyVigour, value);
                break;
            case TokenTypeEnum.Morality:
                basicData.Morality = value;
                break;
            case TokenTypeEnum.WardrodePoint:
                basicData.WardrobePoint = value;
                WardrobeManager.GetInst().OnPointRefresh();
                break;
            case TokenTypeEnum.Mana:
                // The comparison must run before the assignment. Only a rise in Mana (for example
                // 10 to 25) clears SoulManager's gather-fail list; an equal or lower value leaves
                // the list alone.
                if (basicData.Mana < value)
                {
                    SoulManager.GetInstance().ClearGatherFailList();
                }
                basicData.Mana = value;
                break;
            case TokenTypeEnum.GodJade:
                basicData.GodJade = value;
                MoneyManager.getInstance().UpdateMoney(TokenTypeEnum.GodJade, value);
                break;
            case TokenTypeEnum.Immortal:
                MoneyManager.getInstance().UpdateMoney(TokenTypeEnum.Immortal, value);
                basicData.Immortal = value;
                break;
            case TokenTypeEnum.Essence:
                MoneyManager.getInstance().UpdateMoney(TokenTypeEnum.Essence, value);
                basicData.Essence = value;
                break;
            case TokenTypeEnum.FriendShip:
                MoneyManager.getInstance().UpdateMoney(TokenTypeEnum.FriendShip, value);
                basicData.FriendShip = value;
                break;
            case TokenTypeEnum.TowerPoint:
                MoneyManager.getInstance().UpdateMoney(TokenTypeEnum.TowerPoint, value);
                basicData.TowerPoint = value;
                break;
            case TokenTypeEnum.Elixir:
                MoneyManager.getInstance().UpdateMoney(TokenTypeEnum.Elixir, value);
                break;
            default:
                break;
        }

        InvokeTokenAttChange(tokenAtt, value);
    }

    /// <summary>
    /// Reads back the same ids that SetTokenAtt handles. Currencies that SetTokenAtt sends only to
    /// MoneyManager are fetched from it, Zq comes from getRoleZq, and the rest come from basicData.
    /// An unknown id returns 0 without logging, unlike GetAtt.
    /// </summary>
    public virtual int GetTokenAtt(int tokenAtt)
    {
        int tokenVal = 0;
        switch (tokenAtt)
        {
            case TokenTypeEnum.RealBindGold:
                tokenVal = MoneyManager.getInstance().GetMoneyValueByType(TokenTypeEnum.RealBindGold);
                break;
            case TokenTypeEnum.Coin:
                tokenVal = MoneyManager.getInstance().GetMoneyValueByType(TokenTypeEnum.Coin);
                break;
            case TokenTypeEnum.Gold:
                tokenVal = MoneyManager.getInstance().GetMoneyValueByType(TokenTypeEnum.Gold);
                break;
            case TokenTypeEnum.Silver:
                tokenVal = MoneyManager.getInstance().GetMoneyValueByType(TokenTypeEnum.Silver);
                break;
            case TokenTypeEnum.Zq://战旗
                tokenVal = getRoleZq;
                break;
            case TokenTypeEnum.GangHonor://帮贡
                tokenVal = basicData.roleGangHonor;
                break;
            case TokenTypeEnum.Honor://荣誉
                tokenVal = basicData.roleHonor;
                break;
            case TokenTypeEnum.Prestige://威望
               tokenVal = basicData.rolePrestige;
                break;
            case TokenTypeEnum.ShapeshiftSoul://变身魂
               tokenVal = basicData.roleShapeshiftSoul;
                break;
            case TokenTypeEnum.Vitality://体力
                tokenVal = basicData.roleVitality;
                break;
            case TokenTypeEnum.VitalityMax://体力上限
                tokenVal = basicData.roleVitalityMax;
                break;
            case TokenTypeEnum.Star:
                tokenVal = basicData.roleStar;
                break;
            case TokenTypeEnum.CurSkillPoint:
                tokenVal = basicData.SkillPoint;
                break;
            case TokenTypeEnum.TotalSkillPoint:
                tokenVal = basicData.TotalGeniusPoint;
                break;
            case TokenTypeEnum.RuneGossip:
                tokenVal = MoneyManager.getInstance().GetMoneyValueByType(TokenTypeEnum.RuneGossip);
                break;
            case TokenTypeEnum.EscapeLife:
                tokenVal = basicData.EscapeLife;
                break;
            case TokenTypeEnum.HallRank:
                tokenVal = basicData.HallOfFame;
                break;
            case TokenTypeEnum.Stanima:
                tokenVal = basicData.Stanima;
                break;
            case TokenTypeEnum.TreasurePoint:
                tokenVal = basicData.TreasurePoint;
                break;
            case TokenTypeEnum.Morality:
                tokenVal = basicData.Morality;
                break;
            case TokenTypeEnum.WhellPoint:
                tokenVal = basicData.WheelPoint;
                break;
            case TokenTypeEnum.GoldBodyVigour:
                tokenVal = basicData.GoldBodyVigour;
                break;
            case TokenTypeEnum.WardrodePoint:
                tokenVal = basicData.WardrobePoint;
                break;
            case TokenTypeEnum.Mana:
                tokenVal = basicData.Mana;
                break;
            case TokenTypeEnum.GodJade:
                tokenVal = basicData.GodJade;
                break;
            case TokenTypeEnum.Immortal:
                tokenVal = basicData.Immortal;
                break;
            case TokenTypeEnum.Essence:
                tokenVal = basicData.Essence;
                break;
            case TokenTypeEnum.FriendShip:
                tokenVal = basicData.FriendShip;
                break;
            case TokenTypeEnum.TowerPoint:
                tokenVal = basicData.TowerPoint;
                break;
            case TokenTypeEnum.Elixir:
                tokenVal = MoneyManager.getInstance().GetMoneyValueByType(TokenTypeEnum.Elixir);
                break;
            default:
                break;
        }
        return tokenVal;
    } 

    #endregion

    #region Att
    public event SteinTypeValueDele AttChangeEvt;

    /// <summary>
    /// Private, so AttChangeEvt is raised only from SetAtt.
    /// </summary>
    private void InvokeAttChange(int type,int value)
    {
        if (AttChangeEvt != null)
        {
            AttChangeEvt(type, value);
        }
    }

    /// <summary>
    /// HP, MP and pow go through their setters so that their own change events fire as well. Combat
    /// stats land in property without any event of their own. Unknown ids log an error.
    /// </summary>
    public virtual void SetAtt(int attType, int value)
    {
        switch (attType)
        {
            case XBActorCommon.PropertyDefine.ATT_HP:
                SetHp(value);
                break;

            case XBActorCommon.PropertyDefine.ATT_MP:
                SetMp(value);
                break;
            case XBActorCommon.PropertyDefine.CAREA_SPEC_POW:
                SetPow(value);
                break;
            case XBActorCommon.PropertyDefine.CAREA_SPEC_POW_MAX:
                SetPowMax(value);
                break;

            case XBActorCommon.PropertyDefine.PROPERTY_SPEED:
                // The incoming value is fixed-point: 35000 becomes 3.5. The new speed is pushed to
                // the live MoveController only when both the character and its controller exist;
                // otherwise it is only stored.
                characterData.moveSpeed = XBActorCommon.IntPropertyToFloat(value);
                if (Character != null && Character.MoveController != null)
                {
                    Character.MoveController.SetSpeed(MoveSpeed);
                }
                break;

            case XBActorCommon.PropertyDefine.ATT_HP_MAX:
                characterData.maxHp = value;
                // Raises the HP event with the unchanged curHp so listeners can redraw against the
                // new maximum; curHp itself is not clamped to that maximum.
                InvokeHpChange(characterData.curHp);
                break;

            case XBActorCommon.PropertyDefine.ATT_MP_MAX:
                // Raises no MP event of its own; only AttChangeEvt reports the new maximum.
                characterData.maxMp = value;
                break;

            case XBActorCommon.PropertyDefine.PROPERTY_MAX_EXP:
                basicData.SetMaxExp(value);
                break;

            case XBActorCommon.PropertyDefine.PROPERTY_BATTLE_SCORE:
                characterData.combatCapacity = value;
                InvokeScoreChange(value);
                break;

            case XBActorCommon.PropertyDefine.PROPERTY_ATTACK:
                property.attack = value;
                break;
            case XBActorCommon.PropertyDefine.PROPERTY_DEF:
                property.def = value;
                break;
            case XBActorCommon.PropertyDefine.PROPERTY_HIT:
                property.hit = value;
                break;
            case XBActorCommon.PropertyDefine.PROPERTY_EVADE:
                property.evade = value;
                break;
            case XBActorCommon.PropertyDefine.PROPERTY_CRIT:
                property.crit = value;
                break;
            case XBActorCommon.PropertyDefine.PROPERTY_CRIT_DAMAGE_RESISTANCE:
                property.critDamageResistance = value;
                break;
            case XBActorCommon.PropertyDefine.PROPERTY_CRIT_RESISTANCE:
                property.critResistance = value;
                break;
            case XBActorCommon.PropertyDefine.PROPERTY_STATE:
                mActorState = value;
                break;
            case XBActorCommon.PropertyDefine.PROPERTY_HOLY_DAMAGE:
                property.holyDamage = value;
                break;
            case XBActorCommon.PropertyDefine.PROPERTY_CRIT_DAMAGE:
                property.critDamage = value;
                break;
            case XBActorCommon.PropertyDefine.PROPERTY_ELEMENT_DAMAGE:
                property.elementDamage = value;
                break;
            case XBActorCommon.PropertyDefine.PROPERTY_ELEMENT_IMMUNITY:
                property.elementImmunity = value;
                break;
            case XBActorCommon.PropertyDefine.PROPERTY_CUR_ENERGY:
                characterData.curEnergy = value;
                break;
            case XBActorCommon.PropertyDefine.PROPERTY_ENERGY_MAX:
                characterData.maxEnergy = value;
                break;
            case XBActorCommon.PropertyDefine.ATTR_SOUL_MAX:
                characterData.soulMax = value;
                break;
            case XBActorCommon.PropertyDefine.RIM_STYLE://用来判断边缘状态
                //先清列表
                rimStyleList.Clear();
                // Rebuilds the list: each of bits 1 to 16 that is set in value adds its index,
                // while bit 0 and bits above 16 are ignored. Example: value 6 (binary 110) yields
                // [1, 2], and value 1 yields an empty list.
                for (int i = 1; i <= 16; i++)
                {
                    if ((value & (int)Mathf.Round(Mathf.Pow(2f, i))) > 0)
                    {
                        rimStyleList.Add(i);
                    }
                }                
                break;
            default:
                Debug.LogError("Unhandled attribute type [" + attType + "]");
                break;
        }

        InvokeAttChange(attType, value);
    }

    /// <summary>
    /// Obsolete stub: calling it logs an error and changes nothing, and the attribute makes each
    /// call site compile with a warning pointing to SetAtt.
    /// </summary>
    [System.Obsolete("This function will do nothing,use SetAtt Instead!")]
    public virtual void ChangeAtt(int attType, int value)
    {
        Debug.LogError("Unhandled attribute type [" + attType + "]");
    }

    /// <summary>
    /// Answers only six ids: HP, MP, battle score, state, soul and soul max. Every other id,
    /// including ones SetAtt accepts such as attack or speed, logs an error and returns 0.
    /// </summary>
    public virtual int GetAtt(int attType)
    {
        int CurAtt = 0;
        switch (attType)
        {
            case XBActorCommon.PropertyDefine.ATT_HP:
                CurAtt = characterData.curHp;
                break;

            case XBActorCommon.PropertyDefine.ATT_MP:
                CurAtt = characterData.curMp;
                break;
                
            case XBActorCommon.PropertyDefine.PROPERTY_BATTLE_SCORE:
                CurAtt = characterData.combatCapacity;
                break;

            case XBActorCommon.PropertyDefine.PROPERTY_STATE:
                CurAtt = mActorState;
                break;

            case XBActorCommon.PropertyDefine.ATTR_SOUL:
                CurAtt = characterData.soulValue;
                break;

            case XBActorCommon.PropertyDefine.ATTR_SOUL_MAX:
                CurAtt = characterData.soulMax;
                break;
            default:
                Debug.LogError("Unhandled attribute type [" + attType + "]");
                break;
        }
        return CurAtt;
    } 
    #endregion

    /// <summary>
    /// Fixed-point decode: 35000 gives 3.5. It uses the same scale as
    /// XBActorCommon.IntPropertyToFloat.
    /// </summary>
    public static float IntToFloat(int value)
    {
        return value / FLOAT_VALUE_SCALE;
    }

    /// <summary>
    /// Inverse of IntToFloat, truncating toward zero. 1.23456 scales to 12345.6 and becomes 12345,
    /// and -0.00005 becomes 0. A value beyond about ±214748 scales past the int range.
    /// </summary>
    public static int FloatToInt(float value)
    {
        return (int)(value * FLOAT_VALUE_SCALE);
    }
}
