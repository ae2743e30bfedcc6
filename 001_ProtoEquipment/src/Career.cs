/// <summary>
/// A role's career as the server sends it (0 to 5, the same order as the career head icons).
/// </summary>
public enum Career
{
    WARRIOR = 0,
    FIGHTER = 1,
    ARCHER = 2,
    WIZARD = 3,
    ISLANDER = 4,
    ALCHEMIST = 5,
}
