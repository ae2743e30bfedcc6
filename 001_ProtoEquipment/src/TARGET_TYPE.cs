/// <summary>
/// Whom a skill may target, as set in targetType.
/// </summary>
public enum TARGET_TYPE
{
    TARGET_TYPE_NONE = 0,
    TARGET_TYPE_OWN,
    TARGET_TYPE_FRIEND,
    TARGET_TYPE_ENEMY,
}
