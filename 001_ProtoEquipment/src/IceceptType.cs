/// <summary>
/// A chip's (or hidden weapon's) type as the server sends it: attack 0, defense 1, assist 2, the
/// values the chip bag's tabs filter on.
/// </summary>
public enum IceceptType
{
    Attack = 0,
    Defense = 1,
    Assist = 2,
}
