/// <summary>
/// Career of a role, as sent in career.
/// </summary>
public enum XB_ACTOR_CLASS
{
    Fighter = 0,
    Wizard,
    Assassin,
    Archer,
    Icer,
    Violin,
}
