/*
 * Holds quest-related numeric codes as sbyte constants: role quest states, quest categories, NPC
 * quest markers and, in QuestOrderType, the goal type of a quest step, plus one shared mutable
 * flag. Each value must stay unique within its group, because changing a number changes its
 * meaning everywhere it is compared. All codes must fit in sbyte, from -128 to 127.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoMap;

public class QuestConstants
{
    /// <summary>
    /// State codes are not declared in numeric order: deliver is 1, can-accept 2, accepted 3,
    /// complete 4 and fail 5.
    /// </summary>
    public const sbyte ROLE_QUEST_STATE_CanACCEPT = 2;   //可接的
    public const sbyte ROLE_QUEST_STATE_DELIVER = 1;     //交任务的
    public const sbyte ROLE_QUEST_STATE_COMPLETE = 4;    //完成的
    public const sbyte ROLE_QUEST_STATE_ACCEPTED = 3;    //已经接了
    public const sbyte ROLE_QUEST_STATE_FAIL = 5;        //任务失败
    /// <summary>
    /// Quest category codes run consecutively from 0 to 10.
    /// </summary>
    public const sbyte QUEST_ITEM_MAIN = 0;
    public const sbyte QUEST_ITEM_BRANCH = 1;
    public const sbyte QUEST_WEEK = 2;
    public const sbyte QUEST_LOOPSHOP = 3;
    public const sbyte QUEST_ITEM_UNION = 4;
    public const sbyte QUEST_ITEM_HUANGBANG = 5;
    public const sbyte QUEST_ITEM_MONSTER = 6;
    public const sbyte DAILY_BRANCH = 7;
    public const sbyte QUEST_ITEM_TEAM = 8;
    public const sbyte QUEST_SECRED = 9;
    public const sbyte QUEST_RELATION = 10;

    /// <summary>
    /// NPC marker codes run from 0 to 4.
    /// </summary>
    public const sbyte QUEST_NPC_NORMAL = 0;
    public const sbyte QUEST_NPC_DELIVER = 1;
    public const sbyte QUEST_NPC_ACCEPT = 2;
    public const sbyte QUEST_NPC_ACCEPED = 3;
    public const sbyte QUEST_NPC_TALK = 4;

    public const int QUEST_COLOR_CURCONDNUM = 0xFFFFFF;

    /// <summary>
    /// The flag is static and writable, so every reader in the process shares one value, which
    /// lasts until something resets it.
    /// </summary>
    public static bool doubleSpend = false;

}


public class QuestOrderType
{
    /// <summary>
    /// Step goal types run consecutively from 0 to 44 with no gaps, so the next free code is 45.
    /// </summary>
    public const sbyte TALK = 0;
    public const sbyte KILL = 1;
    public const sbyte GATHER = 2;
    public const sbyte LOOT = 3;
    public const sbyte PASSINSTANCE = 4; // 完成副本
    public const sbyte LevelLimit = 5;  //等级限制
    public const sbyte Search = 6;  //搜索
    public const sbyte WearEquip = 7;//穿戴设备
    public const sbyte Counterfeit = 8;//提交假货
    public const sbyte Transfer = 9; //传送至
    public const sbyte CompleteQuest = 10; //完成指定任务
    public const sbyte KillLevelMon = 11;   //击杀指定等级怪物
    public const sbyte UseGoods = 12;   // 使用物品
    public const sbyte KillMonsterInDiffentMap = 13;    //去不同的地图。杀死指定的怪物
    public const sbyte SmallGames = 14; //小游戏
    public const sbyte ArmyRank = 15;   //军衔等级达到XX级以上
    public const sbyte Strength = 16;   //战斗力达到XX级以上
    public const sbyte SystemReach = 17;   //建筑物达到XX级以上
    public const sbyte Activity = 18;//完成特定的活动
    public const sbyte Union = 19;//请求指定的工会服务器
    public const sbyte Fjdx = 20;//完成飞机大战并最大得分到XX分以上
    public const sbyte Climb = 21;//成功攀爬到目标点XX
    public const sbyte Jump = 22;//成功跳跃至目标点XX
    public const sbyte QuestSelect =23;//二选一
    public const sbyte Weapon =24;//武器作战
    public const sbyte SearchWithEffect =25;//搜索带特效



    public const sbyte NpcDialog = 26;//与NPC对话
    public const sbyte NpcGift = 27; //赠送单一礼物给NPC
    public const sbyte Task_Camera = 28; // 调整镜头视角
    public const sbyte Join_Marriage = 29;// 参加婚礼
    public const sbyte Active_Organ = 30;// 激活机关
    public const sbyte NpcGuard = 31;// 保护NPC

    public const sbyte FellowCheer = 32;// 同一地点的玩家中至少有X个玩家正在做这个任务的时候喊话
    public const sbyte GatherSoul = 33;// 采集指定的X个灵魂之力（当前玩家限定）
    public const sbyte Master = 34;// 指定师父
    public const sbyte AddFriend = 35;// 和指定好友或者指定关系的好友通话或者见面
    public const sbyte NpcGiftMore = 36;// 赠送多种类型的礼物给NPC


    public const sbyte VerveUpgrade = 37;//活力升级系统
    public const sbyte VerveLevel = 38;//活力等级
    public const sbyte ShapeShiftingUpgrade = 39;//变身升级系统
    public const sbyte LongRaid = 40;//昆仑墟副本掌门挑战

    public const sbyte SoulLevel = 41;       //灵魂之力升级系统
    public const sbyte Fellow_Star = 42;     //伙伴技能等级系统
    public const sbyte Practice_Level = 43;  //灵力修炼系统
	public const sbyte Tzjl = 44; //镖走九陵

}
