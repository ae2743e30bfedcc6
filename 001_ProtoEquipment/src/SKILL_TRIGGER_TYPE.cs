/// <summary>
/// How another role's cast was set off (C0302-style other cast, triggerType). 0, the field's
/// default, is an ordinary cast; passive casts play like it, while buff and sub-skill triggers
/// apply their results without an animation.
/// </summary>
public enum SKILL_TRIGGER_TYPE
{
    NORMAL = 0,
    TRIGGER_BY_PASSIVE = 1,
    TRIGGER_BY_BUFF = 2,
    TRIGGER_BY_SUB_SKILL = 3,
}
