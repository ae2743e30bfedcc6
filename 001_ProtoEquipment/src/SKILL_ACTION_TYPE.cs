/// <summary>
/// How a skill acts, as set in skillHoldType.
/// </summary>
public enum SKILL_ACTION_TYPE
{
    INVALID = 0,
    NORMAL,
    ATTACK,
    ASSAULT,
    BACK_STAB,
    BUFF,
    BULLET,
    GLIDE,
    JUMP,
    JUMP_OUT,
    MAINTAIN,
    SEQUENCE,
    SHIFT,
    TRANSFORM,
    PREEFF,
    Line,
    MagicSprite,
    SoulPose,
    BuffTime,
}
