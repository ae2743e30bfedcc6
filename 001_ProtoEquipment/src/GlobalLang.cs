/// <summary>
/// Language ids of the outfit workshop's texts: the empty-list text of each of its tabs and of an
/// empty bag. Each id is looked up in the UI language data (ManualLangCommon.GetString).
/// </summary>
public class GlobalLang
{
    public enum LangFile
    {
        STR_OUTFITS_TITLE_1 = 1510021,
        STR_OUTFITS_TITLE_2 = 1510022,
        STR_OUTFITS_TITLE_3 = 1510023,
        STR_OUTFITS_TITLE_4 = 1510024,
        STR_OUTFITS_TITLE_5 = 1510025,
        STR_OUTFITS_TITLE_6 = 1510026,
        STR_OUTFITS_BAGNOTHAVESTH = 1510027,
    }
}
