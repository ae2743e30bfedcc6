/// <summary>
/// Operations of the role head's player menu. Check views a player, as a zone feed entry's head
/// icon does.
/// </summary>
public enum EnumMainHeadOper
{
    Check = 0,
}
