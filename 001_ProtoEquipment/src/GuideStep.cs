/// <summary>
/// Steps of the level-up reward guide (GuideIndex.UPGRADE): the first reward row's button, then
/// the second's.
/// </summary>
public enum GuideStep
{
    UPGRADE_FIRST_AWARD = 1,
    UPGRADE_LAST_AWARD = 2,
}
