/// <summary>
/// Where a red envelope is handed out; the values follow the envelope's selectType (0 guild,
/// 1 world, 2 team, 3 the current map).
/// </summary>
public enum EnumGrantTarget
{
    Guild = 0,
    World = 1,
    Team = 2,
    Map = 3,
}
