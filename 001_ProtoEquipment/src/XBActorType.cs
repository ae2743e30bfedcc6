/// <summary>
/// Sprite types the server sends as roleType; Role is the local player, sent as Player (0).
/// </summary>
public enum XBActorType
{
    Role = -1,
    Player = 0,
    Npc = 1,
    Monster = 2,
    Gather = 3,
    Robot = 4,
    Chest = 5,
    Fellow,
    Baby,
    Pets,
    Mount,
    Partner,
    Hero,
    Host,
    SkillSprite,
    BloodPool,
    Box,
    RedPackage,
}
