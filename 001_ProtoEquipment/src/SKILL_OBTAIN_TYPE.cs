/// <summary>
/// How a skill is obtained, as set in skillObtainMethod.
/// </summary>
public enum SKILL_OBTAIN_TYPE
{
    SHAPE = 0,
    ICECEPT,
}
