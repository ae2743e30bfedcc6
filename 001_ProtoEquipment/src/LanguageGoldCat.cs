/// <summary>
/// Language ids of the money-hero results and the gift box hint. Each id is looked up
/// in the UI language data (ManualLangCommon.GetString).
/// </summary>
public enum LanguageGoldCat
{
    GOLD_CAT_MONEY_HERO_MOVE = 1510041,
    GOLD_CAT_MONEY_HERO_SURVIVOR = 1510042,
    GOLD_CAT_MONEY_HERO_YOU_WIN = 1510043,
    GOLD_CAT_OPEN_BOX_HINT = 1510044,
}
