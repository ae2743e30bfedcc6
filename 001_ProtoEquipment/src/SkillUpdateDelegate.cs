/// <summary>
/// Raised by GeniusManager when a skill's level or costs change.
/// </summary>
public delegate void SkillUpdateDelegate(ProtoSkill.SkillItem skill);
