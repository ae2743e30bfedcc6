/// <summary>
/// Gather object kinds (XBGather.spriteType) that decide whether a gather can be picked. The two
/// life skill gathers are LifeSkillManager's gather types (MINE 1, MEDI 2) and need the role's
/// gather level; the shooting range's targets (8) are only targeted, as the role head's gather
/// button does with them; NotSelect gathers follow their own flag. The role head walks to 3, 6 and
/// 7 itself.
/// </summary>
public enum LifeSkillConditionType
{
    ToSchool = LifeSkillManager.MINE,
    Flower = LifeSkillManager.MEDI,
    NotSelect = 4,
    Shoot = 8,
}
