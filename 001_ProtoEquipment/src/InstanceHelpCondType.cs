/// <summary>
/// condType of an instance's help data (C2050): what the goal panel's click does - walk to the
/// boss and fight, walk to the next fight position, or ask the role head to finish an organ.
/// </summary>
public enum InstanceHelpCondType
{
    ICT_KILL_BOSS = 1,
    ICT_CONTINUE_KILL = 2,
    ICTORGANDONE = 3,
}
