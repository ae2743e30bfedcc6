/// <summary>
/// The role's quick skill slots (XBSkillInfo.index) 1 to 4, the four skill buttons beside the
/// default attack (slot 0). Casting from any of them starts the shared action cooldown.
/// </summary>
public enum ROLE_QUICK_SKILL_INDEX
{
    SKILL_INDEX_COMMONATTACK1 = 1,
    SKILL_INDEX_COMMONATTACK4 = 4,
}
