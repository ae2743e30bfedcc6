/// <summary>
/// Holds the integer sound ids used by the audio managers. CombatAudioPlayer turns an id into its
/// decimal text and loads the clip of that name under the SteinResType.Sounds folder. MainMenuBgm
/// and FunctionMenuBgm share the value 2, so both menus play the same track. The two immunity
/// sounds are 999 and 1000, and the UI, battle, hero, item and chest sounds run consecutively from
/// 1001 to 1024.
/// </summary>
public class AudioCommon
{
    public const int MainMenuBgm = 2;
    public const int FunctionMenuBgm = 2;
    //模型音
    /// <summary>
    /// 免疫物理
    /// </summary>
    public const int PHY_IMMUNE_SOUND = 999;
    /// <summary>
    /// 免疫魔法
    /// </summary>
    public const int MAGIC_IMMUNE_SOUND = 1000;

    public const int None = -1;
    public const int TAP_BUTTON_SUCCESS = 1001;
    public const int TAP_BUTTON_FAILURE = 1002;
    public const int TAP_LABLE_BUTTON = 1003;
    public const int TAP_PAGE_BUTTON = 1004;
    public const int UI_OPEN = 1005;
    public const int UI_OPEN_SLIDE = 1006;
    public const int UI_CLOSE = 1007;
    public const int GET_REWARD = 1008;
    public const int BUY_SUCCESS = 1009;
    public const int START_BATTLE = 1010;
    public const int BATTLE_VICTORY = 1011;
    public const int BATTLE_FAILURE = 1012;
    public const int BATTLE_RESULT = 1013;
    public const int BATTLE_NEXT_COMBAT = 1014;
    public const int BATTLE_HERO_ENERGY_FULL = 1015;
    public const int BATTLE_LOOT_CHEST = 1016;
    public const int HERO_QUALITY_STAR_UPGRADE = 1017;
    public const int HERO_SKILL_UPGRADE = 1018;
    public const int HERO_EQUIP = 1019;
    public const int ITEM_CRAFT = 1020;
    public const int ITEM_USE_DRAG = 1021;
    public const int ITEM_HERO_LEVEL_UP = 1022;
    public const int CHEST_OPEN = 1023;
    public const int ENCHANT_LEVEL_UP = 1024;
}
