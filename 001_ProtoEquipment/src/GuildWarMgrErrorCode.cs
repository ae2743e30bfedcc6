/// <summary>
/// Language ids of the guild war entry prompt: the common alert title and the confirm and cancel
/// button names (12004 and 12005, as the other two-button prompts use them).
/// </summary>
public enum GuildWarMgrErrorCode
{
    Alert_Title = 326,
    Alert_Positive = 12004,
    Alert_Negative = 12005,
}
