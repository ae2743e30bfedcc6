/// <summary>
/// Player guide ids read by the level-up reward screen (UpgradeUI). 1009 is the one early guide id
/// that no other screen handles (the role head plays 1003-1008, 1010 and 1011).
/// </summary>
public enum GuideIndex
{
    UPGRADE = 1009,
}
