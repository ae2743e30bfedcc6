/// <summary>
/// Language indexes (GameLangDataForm.sCurLanguageIndex) that KillUI formats differently. This
/// build lists five languages (0-4) and no Korean, so KR takes the next index, which no language
/// of this build has.
/// </summary>
public enum eLanguageType
{
    KR = 5,
}
