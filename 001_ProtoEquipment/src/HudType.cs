/// <summary>
/// Kinds of head-up display items a character carries.
/// </summary>
public enum HudType
{
    HpBar,
    Popup,
    SpriteName,
    QuestFlag,
    LootName,
}
