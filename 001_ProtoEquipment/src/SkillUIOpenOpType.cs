/// <summary>
/// Tab SkillUI opens on, passed as its open parameter: the type of the C0630 skill panel reply
/// (a plain request sends 0, the skill tab).
/// </summary>
public enum SkillUIOpenOpType
{
    OpenSkillType = 0,
    OpenGeniusType = 1,
    OpenPractiveType = 2,
    OpenTransitType = 3,
}
