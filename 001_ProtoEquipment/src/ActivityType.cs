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
}
