/// <summary>
/// Sound-effect ids. Some names share a value (COMMON_BTN and COMMON_SWITCH_TAP are both 202), so
/// an id alone cannot tell those events apart.
/// </summary>
public class UIAudioDefine
{
    /// <summary>
    /// 消息提示
    /// </summary>
    public const int MESSAGE = 201;
    public const int COMMON_BTN = 202;//通用按钮/开关按钮
    public const int COMMON_SWITCH_TAP = 202;//通用点击切换签
    public const int OUTIFT_STRENGTH = 203;//装备强化成功
    public const int OUTIFT_STRENGTH_FAIL = 204;//装备强化失败
    public const int OUTFIT_HOLE = 205;//装备打孔
    public const int OUTFIT_RECAST = 206;//装备重铸
    public const int COMPOSE = 207;//装备合成
    public const int SKILL_LEVELUP = 208;//技能升级
    public const int GET_NEW_MODEL = 209;//时装或装备，获得新模型
    public const int FELLOW_UPGRADE = 210;//宠物升级
    public const int FELLOW_STAR = 211;//宠物升星
    public const int TASK_ACCEPT = 212;//接受任务
    public const int TASK_COMPLETE = 213;//完成任务
    public const int OPEN_TASK_PANEL = 214;//打开任务面板
    public const int BOSS_SKILL_WARNING = 215;//BOSS技能吟唱
    public const int PVE_WIN = 216;//战斗结果：胜利
    public const int PVE_LOSE = 217;//战斗失败
    /// <summary>
    /// The PVP results reuse the PVE ids 216 and 217, so a PVP win or loss plays the same sound as
    /// the PVE one.
    /// </summary>
    public const int PVP_WIN = 216;//战斗结果：胜利
    public const int PVP_LOSE = 217;//战斗失败
    public const int NEW_FUNCTION = 222;//开启新功能
    public const int LIFE_SKILL_MINING = 223;
    public const int LIFE_SKILL_HERBS = 224;
    public const int GOD_FIX = 225;//神兵修复
    public const int COLLECT = 226;//秘术收集
    public const int LIFE_SKILL_STUDY = 228;//专精学习成功
    public const int FASHION_COMPOSE = 229; // 时装合成
    public const int LIFE_SKILL_REFINE = 230; // 强化成功
    public const int DECOMPOSE = 235; // 分解
    public const int EQUIP_WEAR = 236; // 装备穿戴
    public const int DROP = 237; // 掼落
    public const int MATCH_SUCCESS = 238; // 战斗结果
    public const int ROLE_LEVEL_UPGRADE = 239; // 角色升级
    public const int LIFE_SKILL_SMELT = 240;// 熔炼成功
    public const int INSTANCE_RESULT_SUCCESS = 251; // 战斗结算界面的胜利音效
    public const int INSTANCE_RESULT_FAIL = 252; // 战斗结算界面的失败音效
    public const int JIGUANSUO = 998; // 机关锁确认
}
