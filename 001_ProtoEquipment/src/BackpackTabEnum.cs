/// <summary>
/// Role bag tabs that a quest condition asks RoleBagUI to show (LIFESKILL values 1, 2, 3, 5 and 6).
/// </summary>
public enum BackpackTabEnum
{
    equipTab,
    gemTab,
    matTab,
    consumTab,
    tpTab,
}
