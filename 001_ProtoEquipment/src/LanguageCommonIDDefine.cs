/// <summary>
/// Language ids of the zone feed's entry texts (ZoneStateItem). Each id is looked up in the UI
/// language data (ManualLangCommon.GetString).
/// </summary>
public static class LanguageCommonIDDefine
{
    public const int ZONE_DETAIL_SIGNNATURE_HERE = 1500201;
    public const int ZONE_DETAIL_SCHOOL_COMES_FROM = 1500202;
    public const int ZONE_DETAIL_HERE_IS_HIS_PHOTO = 1500203;
}
