/// <summary>
/// Language ids of the guild result toasts, after ManualLangCommon's UNION_LABEL block (700000-700030).
/// </summary>
public enum UIGuildMode
{
    Create_Succeed = 700031,
    Set_Succeed = 700032,
    Applocation_Succeed = 700033,
    TheGuild_Leave = 700034,
    Depose_Succeed = 700035,
    Gangup_Succeed = 700036,
    Appoint_Succeed = 700037,
}
