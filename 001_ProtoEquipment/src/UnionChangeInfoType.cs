/// <summary>
/// What a C1703 guild detail edit changes: 1 is the description (motto), as UnionInfoUI sends it.
/// </summary>
public enum UnionChangeInfoType
{
    GuildMotto = 1,
}
