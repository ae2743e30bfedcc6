/// <summary>
/// How a shift skill moves the caster, as set in shiftType.
/// </summary>
public enum SKILL_SHIFT_TYPE
{
    PLAIN = 0,
    FLASH,
    JUMP_UP,
    JUMP_BACK,
}
