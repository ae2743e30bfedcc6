/// <summary>
/// Role careers under the names the head and sound code use; the values are those of
/// XB_ACTOR_CLASS, the career the server sends.
/// </summary>
public enum EnumRoleCareer
{
    Swordsman = XB_ACTOR_CLASS.Fighter,
    Magician = XB_ACTOR_CLASS.Wizard,
    Assassin = XB_ACTOR_CLASS.Assassin,
    Archer = XB_ACTOR_CLASS.Archer,
    Soilder = XB_ACTOR_CLASS.Icer,
    Chanter = XB_ACTOR_CLASS.Violin,
}
