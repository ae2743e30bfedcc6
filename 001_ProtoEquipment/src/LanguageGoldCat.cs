/// <summary>
/// Language ids of the money-hero results and the gift box hint. The language table is not
/// shipped, so these texts have ids of their own here.
/// </summary>
public enum LanguageGoldCat
{
    GOLD_CAT_MONEY_HERO_MOVE = 1510041,
    GOLD_CAT_MONEY_HERO_SURVIVOR = 1510042,
    GOLD_CAT_MONEY_HERO_YOU_WIN = 1510043,
    GOLD_CAT_OPEN_BOX_HINT = 1510044,
}
