/// <summary>
/// The service an NPC offers, as sent in npcFunctionType.
/// </summary>
public enum NpcFunctionType
{
    None = 0,
    Instance,
    Shop,
    Transfer,
    Home,
    Marriage,
    WIDGET_LIFE,
}
