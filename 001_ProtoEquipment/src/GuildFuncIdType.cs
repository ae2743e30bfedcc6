/// <summary>
/// Guild function ids (GuildFunctionItem.id, sent in C1711). The contribution function is the one
/// whose slot shows the guild function red point on the guild screen.
/// </summary>
public enum GuildFuncIdType
{
    Contributed = 2,
}
