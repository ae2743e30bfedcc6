/// <summary>
/// Holds compile-time constants shared by UI code: the UI type and configuration choice, damage
/// font sizes, a camp panel pixel threshold, music and dance IDs, and a skill star cap.
/// </summary>
public class SteinUICommon
{
    public const SteinUIType UI_TYPE = SteinUIType.NGUI;

    public const SteinUIConfig UI_CONFIG = SteinUIConfig.UseLua;

    public const int FontSize_Damage = 24;

    public const int FontSize_CritDamage = 30;

    public const int EVIL_CRITICAL_VALUE = 200; //阵营面板--显示暴整值像素的分界线
    public const int LOGIN_BGM = 50;                        //登录音乐
    public const int CREATE_ROLE_BGM = 50;                  //创建角色音乐

    public const int MAX_SKILL_STAR = 4;
    public const int DANCE = 1500;  //舞蹈动作id
}
