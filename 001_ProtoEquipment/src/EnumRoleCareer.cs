/// <summary>
/// Role careers under the names the head and sound code use; the values are those of
/// XB_ACTOR_CLASS, the career the server sends.
/// </summary>
public enum EnumRoleCareer
{
    Swordsman = (int)XB_ACTOR_CLASS.Fighter,
    Magician = (int)XB_ACTOR_CLASS.Wizard,
    Assassin = (int)XB_ACTOR_CLASS.Assassin,
    Archer = (int)XB_ACTOR_CLASS.Archer,
    Soilder = (int)XB_ACTOR_CLASS.Icer,
    Chanter = (int)XB_ACTOR_CLASS.Violin,
}
