/// <summary>
/// Data bag for one character with no behaviour of its own. It holds class, camp, alliance,
/// marriage and relation fields, a boss flag, and current and maximum hp, mp, energy, soul and pow
/// values. It also holds display settings such as title, spawn effect and action, radius, name
/// colour type, and shape and selection flags. Callers read and write the public fields directly.
/// </summary>
public class XBCharacterData
{
    public int combatCapacity;
    public XB_ACTOR_CLASS characterClass;
    public int characterCamp;
    public bool canBeAtk;
    public int nameColor;
    public string unionId;                  // 联盟id
    public string unionName;				// 联盟名字
    public string marriageName;             // 婚姻
    public ACTOR_RELATION relation;         // 用枚举判断敌我关系
    public bool isBoss;
    public int notShowHp;                   // 是否不展示血条
    public int deadMovieID;

    public int curHp;
    public int curMp;
    public int curEnergy;
    public int maxHp;
    public int maxMp;
    public int maxEnergy;
    public int soulValue;
    public int soulMax;
    public int powValue;
    public int powMax;

    public float moveSpeed;
    public TitleItemInfo titleInfo;
    public int bornEffectId;    // 主角出生特效id
    public int bornActionId;
    public bool isPositiveMonster;  // 是否正派怪物
    public float radius;    // NPC半径
    public int hudNameColorType;   //  0玩家（本工会里）1玩家（灰）2玩家（吊）
    public int notShowShape;    // 不显示形象
    public bool notSelect;         // 是否不可被选中

    public int idleActionId;
}
