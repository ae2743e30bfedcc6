/// <summary>
/// What a skill does to its target, as set in attackType.
/// </summary>
public enum SKILL_ATTACK_TYPE
{
    SKILL_TYPE_PHYATTACK = 0,
    SKILL_TYPE_CURE,
    SKILL_TYPE_REVIVAL,
}
