/// <summary>
/// Language ids of the character screen's texts (LeadingRoleUI). Each id is looked
/// up in the UI language data (ManualLangCommon.GetString).
/// </summary>
public enum StaticLangConfigConst
{
    UNION_SHOW_LEVEL = 1510001,
    ROLE_UNION = 1510002,
    ROLE_NO_UNION = 1510003,
    ROLE_GRADE_0 = 1510004,
    ROLE_GRADE_1 = 1510005,
    ROLE_TRANSIT = 1510006,
    ROLE_TITLE_0 = 1510007,
}
