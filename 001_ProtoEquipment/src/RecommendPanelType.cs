/// <summary>
/// Argument of the recommend panel that C1022 opens for panelIds 14 (ask) and 17 (give).
/// </summary>
public enum RecommendPanelType
{
    TeaAsk = 0,
    TeaGive = 1,
}
