/// <summary>
/// How a skill is obtained, as set in skillObtainMethod; 0, which every skill has unless the
/// server says otherwise, is an ordinary skill.
/// </summary>
public enum SKILL_OBTAIN_TYPE
{
    SHAPE = 1,
    ICECEPT,
}
