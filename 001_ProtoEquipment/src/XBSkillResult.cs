/*
 * Plain data for the outcome of one skill cast: which cast and caster, a per-target result list, a
 * landing shift position, effect points and the HP and MP it cost. Each XBSkillResultItem holds
 * one target's hit outcome, the numbers to display, buffs, and the target's position and stats
 * after the hit.
 */
using System.Collections.Generic;
using ProtoSkill;

public class XBSkillResult
{
    public int skillInstanceId;
    public int skillId;
    public string castRoleId;
    public XBActorType castRoleType;

    public List<XBSkillResultItem> resultList;
    /// <summary>
    /// The shift skills read these as the landing x and z, taking the starting y from the caster's
    /// current height.
    /// </summary>
    public float shiftPosX;
    public float shiftPosZ;

    public List<PointEffectItem> skillFxPos;
    public int consumeHp;
    public int consumeMp;
}

public class XBSkillResultItem
{
    public const int COLOR_TYPE_NORMAL = 0;
    public const int COLOR_TYPE_SKILL = 1;
    public const int COLOR_TYPE_BEHIT = 2;
    public const int COLOR_TYPE_HEAL = 3;
    public const int COLOR_TYPE_RESTORE_MP = 4;
    public const int COLOR_TYPE_RESTORE_VP = 5;
    public const int COLOR_TYPE_SPECIAL = 6;

    public string roleId;
    public XBActorType roleType;

    public List<DisplayFont> fontList = new List<DisplayFont>();
    public int hitType;
    public string hitFxResId;
    public float pushDistance;
    public SkillResultItemState resultState;
    public List<GameBuffData> buffList = new List<GameBuffData>();
    public int behitSoundId;
    public bool haveDeathEffect;
    public float targetPosX;
    public float targetPosZ;
    public int targetHp;
    public int targetMp;

    public class DisplayFont
    {
        public int type;
        public int sizeType;
        public int value;
        public int curValue;
    }
}
