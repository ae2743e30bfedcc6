/// <summary>
/// Language ids (ManualLangCommon.GetString) of the god weapon bless screen texts.
/// </summary>
public static class GodWeaponSetting
{
    public const int GODWEAPON_LUCK_TIPS = 1000913;
    public const int GODWEAPON_LUCK_TIPS_2 = 1000914;
    public const int GODWEAPON_LUCK_TIPS_3 = 1000915;
    public const int LUCK = 1000916;
    public const int GODWEAPON_TOTALLUCK = 1000917;
}
