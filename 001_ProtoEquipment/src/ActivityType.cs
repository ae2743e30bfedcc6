/// <summary>
/// Activity type ids as plain constants. The numbering skips 9 to 11 and 13 to 15.
/// </summary>
public class ActivityType
{
    public const int Type_1v1 = 1;

    public const int Type_2v2 = 2;

    public const int Type_3v3 = 3;

    public const int Type_1v1_Month = 4;

    public const int Type_BattleField = 5;

    public const int Type_LuanDou = 6;

    public const int Type_BaHuang = 7;

    public const int Type_Instance = 8;

    public const int Type_Water = 12;

    public const int Type_FourSea_Pre = 16;

    public const int Type_FourSea_Final = 17;

    // Activity panel types that GameMainManager hands to the activity UI when the server asks it
    // to open a panel. Nothing reads them back, so they are numbered in order of first use.
    public const int AT_SPECIAL_BOSS = 1;

    public const int AT_WORLD_BOSS = 2;

    public const int AT_INTEND_SURFING = 3;

    public const int AT_DAILY_ACTIVITY = 4;

    public const int AT_ALL_ACTIVITY = 5;

    public const int AT_BIG_CALENDAR = 6;
}
