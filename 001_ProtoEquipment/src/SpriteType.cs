/// <summary>
/// Sprite template types (XBNpc.spriteType); gathers use 7 and 8. An NPC of the system template
/// does not turn to the player when talked to.
/// </summary>
public enum SpriteType
{
    SysTemp = 9,
}
