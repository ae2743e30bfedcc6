/// <summary>
/// Skill list asked for in C0630_SkillPanelReqMessage.type; the role head menu sends the default,
/// the active skills.
/// </summary>
public enum SkillSpeciaListType
{
    ACTIVESKILLS = 0,
    PASSIVESKILLS = 1,
}
