/// <summary>
/// What a skill hit did to its target, as sent in deadState.
/// </summary>
public enum SkillResultItemState
{
    None = 0,
    Normal,
    Dead,
    HitToBack,
    HitToFly,
    HitToDown,
}
