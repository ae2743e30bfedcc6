/// <summary>
/// GuildMessagePanelItem.type of a guild message board entry. 0, a player's own message, keeps the
/// default layout; the others are laid out by UnionMessageTemplate.
/// </summary>
public enum UnionMessagePanelType
{
    PLAYER_APPLY = 1,
    SYSTEM_NOTIFY = 2,
    SYSTEM_PROCESSED = 3,
}
