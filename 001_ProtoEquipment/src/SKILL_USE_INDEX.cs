/// <summary>
/// Skill slot indexes with a fixed use (XBSkillInfo.index). The fly skill sits in slot 40, the
/// joystick's "Fire40" button.
/// </summary>
public enum SKILL_USE_INDEX
{
    FLY = 40,
}
