/// <summary>
/// Named integer ids for rows of the UI language table, so UI code can fetch display text without
/// writing raw numbers. The constants are grouped by feature, and most groups take consecutive
/// values from a base such as 200, 310000 or 700000. The two GetString overloads turn either an id
/// or a string key into text through the GameUILangDataForm singleton, and can append a colon
/// separator. The class holds no state of its own, and each call asks GetInstance() for the table
/// again.
/// </summary>
public class ManualLangCommon
{
	/// <summary>
	/// Every constant is used only as a lookup id, so its value must match a row in the language
	/// table. Renaming a constant does not change any text, but changing its number makes the
	/// lookup return a different row. Because these are const ints, C# copies the values into the
	/// calling code when it compiles. Code in another assembly keeps the old number until it is
	/// rebuilt.
	/// </summary>
	public const int GENERAL_ERROR = 0;

	public const int GENERAL_ERROR_1 = 100;

	/// <summary>
	/// The values are not in ascending order through the file: 12 is declared after 100. Searching
	/// for an id by number means scanning the whole class.
	/// </summary>
	public const int SERVER_MAINTAINING_ALERT = 12;

	/// <summary>
	/// The first attribute block runs without gaps from 200 (ATT_HP) to 235
	/// (ATT_REAL_FIRE_EXP_RATE). For example, ATT_SPEED is 200 + 15 = 215.
	/// </summary>
	public const int ATT_HP = 200;

	public const int ATT_MP = 201;

	public const int ATT_HP_MAX = 202;

	public const int ATT_MP_MAX = 203;

	public const int ATT_ATTACK = 204;

	public const int ATT_DEF = 205;

	public const int ATT_ELEMENT_IMMUNITY = 206;

	public const int ATT_CRIT_RESISTANCE = 207;

	public const int ATT_CRIT_DAMAGE_RESISTANCE = 208;

	public const int ATT_EVADE = 209;

	public const int ATT_HOLY_DAMAGE = 210;

	public const int ATT_ELEMENT_DAMAGE = 211;

	public const int ATT_HIT = 212;

	public const int ATT_CRIT = 213;

	public const int ATT_CRIT_DAMAGE = 214;

	public const int ATT_SPEED = 215;

	public const int ATT_STATE = 216;

	public const int ATT_MAX_EXP = 217;

	public const int ATT_BATTLE_SCORE = 218;

	public const int ATT_ENERGY = 219;

	public const int ATT_CUR_ENERGY = 220;

	/// <summary>
	/// The percent entries, 221 to 227, are separate ids from the flat ones. A flat label and its
	/// percent label therefore come from two different table rows, for example ATT_HIT at 212 and
	/// ATT_HIT_PERCENT at 224.
	/// </summary>
	public const int ATT_HP_PERCENT = 221;

	public const int ATT_ATT_PERCENT = 222;

	public const int ATT_DEFEND_PERCENT = 223;

	public const int ATT_HIT_PERCENT = 224;

	public const int ATT_EVADE_PERCENT = 225;

	public const int ATT_CRIT_PERCENT = 226;

	public const int ATT_CRIT_RESISTANCE_PERCENT = 227;

	public const int ATT_CONTROL_RESUCE = 228;

	public const int ATT_CONTROL_IMMUNIZE = 229;

	public const int ATT_VAMPIRE = 230;

	public const int ATT_DAMAGE_INCREASE = 231;

	public const int ATT_DAMAGE_REDUCE = 232;

	public const int ATT_FIRE_EXP_RATE = 233;

	public const int ATT_KILL_LUCK = 234;

	public const int ATT_REAL_FIRE_EXP_RATE = 235;

	/// <summary>
	/// A second attribute block begins at 900 and runs without gaps to 914 (ATT_SOUL_MAX). It does
	/// not continue from 235.
	/// </summary>
	public const int ATT_PHYSIC_PIERCE = 900;

	public const int ATT_MAGIC_PIERCE = 901;

	public const int ATT_PHYSIC_RESIST = 902;

	public const int ATT_MAGIC_RESET = 903;

	public const int ATT_MAGIC_ATK = 904;

	public const int ATT_MAGIC_DEF = 905;

	public const int ATT_MAGIC_ATK_PERCENT = 906;

	public const int ATT_MAGIC_DEF_PERCENT = 907;

	public const int ATT_INTE = 908;

	public const int ATT_AGI = 909;

	public const int ATT_STR = 910;

	public const int ATT_STA = 911;

	public const int ATT_SPI = 912;

	public const int ATT_SOUL = 913;

	public const int ATT_SOUL_MAX = 914;

	/// <summary>
	/// The reward ids run from 240 to 253, and RungeGossip (252) and Reward_Star (253) sit in the
	/// same range. The range stops before GIVE_EXP_OTHER at 260.
	/// </summary>
	public const int REWARD_GOLD = 240;

	public const int REWARD_BINDGOLD = 241;

	public const int REWARD_COIN = 242;

	public const int REWARD_ZQ = 243;

	public const int REWARD_IMMORTALSSOUL = 244;

	public const int REWARD_SHAPESHIFTSOUL = 245;

	public const int REWARD_VITALITY = 246;

	public const int REWARD_HONOR = 247;

	public const int REWARD_PRESTIGE = 248;

	public const int REWARD_GANGHONOR = 249;

	public const int REWARD_EXP = 250;

	public const int REWARD_GOODS = 251;

	public const int RungeGossip = 252;

	public const int Reward_Star = 253;

	public const int GIVE_EXP_OTHER = 260;

	public const int GIVE_EXP_ME = 261;

	/// <summary>
	/// The reconnect dialog ids are not adjacent: the two buttons are 9100 and 9101, while the
	/// content text is 1000.
	/// </summary>
	public const int RECONNECT_DIALOG_NEGTIVE = 9100;

	public const int RECONNECT_DIALOG_POSITIVE = 9101;

	public const int RECONNECT_DAILOG_CONTENT = 1000;

	/// <summary>
	/// The character-creation ids run from 110000 to 110008. The three description ids come first
	/// (110000–110002), then one left/right title pair per career starting at 110003. For example,
	/// the FASHI pair is 110005 and 110006.
	/// </summary>
	public const int CREATE_ROLE_CAREER_ZHANSHI_DESC = 110000;

	public const int CREATE_ROLE_CAREER_FASHI_DESC = 110001;

	public const int CREATE_ROLE_CAREER_CIKE_DESC = 110002;

	public const int CREATE_ROLE_CAREER_ZHANSHI_TITLE_LEFT = 110003;

	public const int CREATE_ROLE_CAREER_ZHANSHI_TITLE_RIGHT = 110004;

	public const int CREATE_ROLE_CAREER_FASHI_TITLE_LEFT = 110005;

	public const int CREATE_ROLE_CAREER_FASHI_TITLE_RIGHT = 110006;

	public const int CREATE_ROLE_CAREER_CIKE_TITLE_LEFT = 110007;

	public const int CREATE_ROLE_CAREER_CIKE_TITLE_RIGHT = 110008;

	/// <summary>
	/// The item category ids are 190100 to 190109. The equipment slot ids below start again at
	/// 190120, leaving 190110–190119 unnamed here.
	/// </summary>
	public const int MATERIAL = 190100;

	public const int CONSUMABLE = 190101;

	public const int BOX = 190102;

	public const int CONTAIN = 190103;

	public const int TRANSFORM = 190104;

	public const int QUEST_PROPS = 190105;

	public const int TITLE = 190106;

	public const int GEM = 190107;

	public const int EQUIPMENT = 190108;

	public const int FASHION = 190109;

	/// <summary>
	/// The equipment slot ids run without gaps from HEAD at 190120 to WING at 190131, which gives
	/// twelve slots.
	/// </summary>
	public const int HEAD = 190120;

	public const int NECKLACE = 190121;

	public const int SHOUDER = 190122;

	public const int CHEST = 190123;

	public const int WEAPON = 190124;

	public const int LEGS = 190125;

	public const int RING = 190126;

	public const int SHOES = 190127;

	public const int GLOVE = 190128;

	public const int WAIST = 190129;

	public const int CAPE = 190130;

	public const int WING = 190131;

	/// <summary>
	/// These three ids continue the item block at 191000–191002, after the slot range.
	/// </summary>
	public const int FIGHT_POWER = 191000;

	public const int USE_GOODS_CONFIRM = 191001;

	public const int USE_GOOGS_CONFIRM_TITLE = 191002;

	/// <summary>
	/// TIDY_BAG has a four-digit id, 9002, and is declared between the 191xxx and 200xxx groups.
	/// </summary>
	public const int TIDY_BAG = 9002;

	/// <summary>
	/// The tips ids use 200000 to 200020, with 200015, 200016 and 200019 left unnamed.
	/// TIP_AUCTION_ADD (45509), TIPS_VERVE (1000840) and TIPS_SEND (26006) are declared among them
	/// but fall outside that range.
	/// </summary>
	public const int LEVEL_LIMIT = 200000;

	public const int TIPS_BTN_GET = 200001;

	public const int TIPS_BTN_USE = 200002;

	public const int TIPS_BTN_USE_ALL = 200003;

	public const int TIPS_BTN_PROCESS = 200004;

	public const int TIPS_BTN_TAKE_ON = 200005;

	public const int TIPS_BTN_TAKE_OFF = 200006;

	public const int TIPS_OUTFIT_PROPERTY_BASIC = 200007;

	public const int TIPS_OUTFIT_PROPERTY_ADDITION = 200008;

	public const int TIPS_OUTFIT_PROPERTY_GLYPH = 200009;

	public const int TIPS_OUTFIT_BIND = 200010;

	public const int TIPS_OUTFIT_UNBIND = 200011;

	public const int TIPS_OUTFIT_ADD_MAGIC = 200012;

	public const int TIPS_OUTFIT_Smelt_Add = 200013;

	public const int TIPS_BTN_Compound = 200014;

	public const int TIP_AUCTION_ADD = 45509;

	public const int TIP_WAREHOUSE_OFF = 200017;

	public const int TIP_WAREHOUSE_ON = 200018;

	public const int TIPS_BTN_GO = 200020;

	public const int TIPS_VERVE = 1000840;

	public const int TIPS_SEND = 26006;

	/// <summary>
	/// The equipment processing and gem ids run without gaps from 230000 to 230012. The eight gem
	/// types take 230005–230012.
	/// </summary>
	public const int OUTFIT_PROCESS_SOURCE_TRANSFORM = 230000;

	public const int OUTFIT_PROCESS_SOURCE_ROLE = 230001;

	public const int MAX_STRENGTH_LEVEL_WARNING = 230002;

	public const int OUTFIT_UPGRADE_MAXVALUE = 230003;

	public const int OUTFIT_INLAY_GEMDESC = 230004;

	public const int LIFEGEM = 230005;

	public const int ATTACKGEM = 230006;

	public const int PHYDEFGEM = 230007;

	public const int MAGDEFGEM = 230008;

	public const int HITGEM = 230009;

	public const int EVADEGEM = 230010;

	public const int CRITGEM = 230011;

	public const int RIOTGEM = 230012;

	/// <summary>
	/// The instance ids span 240000 to 240038, but they are not declared in numeric order. For
	/// example, 240030 and 240032 appear before 240022, and 240037/240038 sit between 240023 and
	/// 240024.
	/// </summary>
	public const int INSTANCE_LEVEL_LIMIT = 240000;

	public const int INSTANCE_PLAYER_LIMIT = 240001;

	public const int INSTANCE_CONSUME_MATERIAL = 240002;

	public const int INSTANCE_SWEEP_MATERIAL = 240003;

	public const int INSTANCE_PASS_TIMES = 240004;

	public const int INSTANCE_VITALITY_NOT_ENOUGH = 240005;

	public const int INSTANCE_ENTRY_TIMES_OUT = 240006;

	public const int INSTANCE_RESULT_PASS_TIME = 240007;

	public const int INSTANCE_RESULT_KILL_NUM = 240008;

	public const int INSTANCE_RESULT_KILL_BOSS = 240009;

	public const int INSTANCE_RESULT_HP_REDUCE_VALUE = 240010;

	public const int INSTANCE_RESULT_USE_TRANSFORM = 240011;

	public const int INSTANCE_RESULT_TRANSFORM_SPECIAL_SPRITE = 240012;

	public const int INSTANCE_RESULT_DEAD_NUM = 240013;

	public const int INSTANCE_RESULT_DAMAGED_BY_SPECIAL_SKILL = 240014;

	public const int INSTANCE_RESULT_DAMAGE = 240015;

	public const int INSTANCE_RESULT_KILL_SPECIAL_MONSTER = 240016;

	public const int INSTANCE_SWEEP_INDEX = 240017;

	public const int INSTANCE_CARD_VIP_REMIND = 240018;

	public const int INSTANCE_CAN_GET_REWARD = 240019;

	public const int INSTANCE_BOX_GET_REWARD_ALREADY = 240020;

	public const int INSTANCE_RESULT_HP_REDUCE_PERCENT = 240030;

	public const int INSTANCE_RESULT_WAVE_NUM = 240032;

	public const int INSTANCE_TIME_COUNT_DOWN = 240022;

	public const int INSTANCE_NEXT_MONSTER = 240021;

	public const int INSTANCE_NEXT_MONSTER_COUNT_DOWN = 240023;

	public const int INSTANCE_NEXT_MONSTER_CUR_AND_MAX = 240037;

	public const int INSTANCE_NEXT_MONSTER_ONLY_CUR = 240038;

	/// <summary>
	/// The score ids do not mirror the result ids by a fixed offset. Pass time is 240007 as a
	/// result and 240024 as a score (+17), while HP reduce percent is 240030 and 240031 (+1).
	/// </summary>
	public const int INSTANCE_SCORE_PASS_TIME = 240024;

	public const int INSTANCE_SCORE_KILL_NUM = 240025;

	public const int INSTANCE_SCORE_KILL_BOSS = 240026;

	public const int INSTANCE_SCORE_HP_REDUCE_VALUE = 240027;

	public const int INSTANCE_SCORE_DAMAGE = 240028;

	public const int INSTANCE_SCORE_HP_REDUCE_PERCENT = 240031;

	public const int CONFIRM_QUIT_INSTANCE = 240029;

	public const int INSTANCE_SCORE_BOSS_HP = 240033;

	public const int INSTANCE_SCORE_DEATH_NUM = 240034;

	public const int INSTANCE_NPC_ALIVE_NUM = 240035;

	public const int INSTANCE_NPC_ALIVE = 240036;

	/// <summary>
	/// The fashion ids run from 280000 to 280005 and then jump to 280021–280023.
	/// </summary>
	public const int FASHION_ACTIVED = 280000;

	public const int FASHION_CANCELACTIVED = 280001;

	public const int FASHION_TOACTIVE = 280002;

	public const int FASHION_COMPOUND_ENDTIME = 280003;

	public const int FASHION_COMPOUNDRESULT_TOP_GET = 280004;

	public const int FASHION_COMPOUNDRESULT_TOP_REGRET = 280005;

	public const int FASHION_COMPOUNDRESULT_FAIL = 280021;

	public const int FASHION_ATTR_DES = 280022;

	public const int FASHION_COMPOUND_LAST = 280023;

	/// <summary>
	/// The mail ids run without gaps from 290000 to 290004.
	/// </summary>
	public const int Mail_DAY = 290000;

	public const int Mail_PICK_SUCC = 290001;

	public const int Mail_Prompt1 = 290002;

	public const int Mail_Prompt2 = 290003;

	public const int Mail_Prompt3 = 290004;

	/// <summary>
	/// The full chat channel names use 310000 to 310015. 310013 has no constant here.
	/// </summary>
	public const int CHAT_CHANNEL_PRIVATECHAT = 310000;

	public const int CHAT_CHANNEL_TEAM = 310001;

	public const int CHAT_CHANNEL_LABORUNIT = 310002;

	public const int CHAT_CHANNEL_WORLD = 310003;

	public const int CHAT_CHANNEL_BROADCAST = 310004;

	public const int CHAT_CHANNEL_TRUMPET = 310005;

	public const int CHAT_CHANNEL_CURSCENCE = 310006;

	public const int CHAT_CHANNEL_ALLCHANNEL = 310007;

	public const int CHAT_CHANNEL_BARKOUT = 310008;

	public const int CHAT_CHANNEL_SYSYTEM = 310009;

	public const int CHAT_CHANNEL_ANCHOR = 310010;

	public const int CHAT_CHANNEL_ANCHORTITLE = 310011;

	public const int CHAT_CHANNEL_TEAMTITLE = 310012;

	public const int CHAT_CHANNEL_NATIONTITLE = 310014;

	public const int CHAT_CHANNEL_ALLY = 310015;

	/// <summary>
	/// The short channel names start at 310021. From PRIVATECHAT through ANCHOR, each short id is
	/// the full id plus 21; for example, WORLD is 310003 and SHORT_WORLD is 310024. ALLY breaks
	/// this pattern: it is 310015, and SHORT_ALLY is 310032 rather than 310036. Code that computed
	/// short ids by adding 21 would pick the wrong row for ALLY.
	/// </summary>
	public const int CHAT_CHANNEL_SHORT_PRIVATECHAT = 310021;

	public const int CHAT_CHANNEL_SHORT_TEAM = 310022;

	public const int CHAT_CHANNEL_SHORT_LABORUNIT = 310023;

	public const int CHAT_CHANNEL_SHORT_WORLD = 310024;

	public const int CHAT_CHANNEL_SHORT_BROADCAST = 310025;

	public const int CHAT_CHANNEL_SHORT_TRUMPET = 310026;

	public const int CHAT_CHANNEL_SHORT_CURSCENCE = 310027;

	public const int CHAT_CHANNEL_SHORT_ALLCHANNEL = 310028;

	public const int CHAT_CHANNEL_SHORT_BARKOUT = 310029;

	public const int CHAT_CHANNEL_SHORT_SYSYTEM = 310030;

	public const int CHAT_CHANNEL_SHORT_ANCHOR = 310031;

	public const int CHAT_CHANNEL_SHORT_ALLY = 310032;

	/// <summary>
	/// The arena ids run without gaps from 350000 to 350017.
	/// </summary>
	public const int ARENA_RANK = 350000;

	public const int ARENA_WINGET = 350001;

	public const int ARENA_MYRANK = 350002;

	public const int ARENA_MYCOMBATPOWER = 350003;

	public const int ARENA_COMBATPOWER = 350004;

	public const int ARENA_CURREWARD = 350005;

	public const int ARENA_MING = 350006;

	public const int ARENA_NEXTREWARD = 350007;

	public const int ARENA_SENDREWARDTIME = 350008;

	public const int ARENA_ACCOUNT_DAY = 350009;

	public const int ARENA_COMBAT_TIME = 350010;

	public const int ARENA_AFTER_THERANK = 350011;

	public const int ARENA_TIME_MIN = 350012;

	public const int ARENA_TIME_SEC = 350013;

	public const int ARENA_ENTER_COMFIRM = 350014;

	public const int ARENA_CHAT_UNLINE = 350015;

	public const int ARENA_NO_CURDAILYREWARD = 350016;

	public const int ARENA_NO_NEXTDAILYREWARD = 350017;

	/// <summary>
	/// The 1v1 battle ids run without gaps from 390000 to 390017.
	/// </summary>
	public const int BATTLE_1v1_GROUP = 390000;

	public const int BATTLE_1v1_QUIT = 390001;

	public const int BATTLE_1v1_BEGIN = 390002;

	public const int BATTLE_1v1_SILVER = 390003;

	public const int BATTLE_1v1_GOLD = 390004;

	public const int BATTLE_1v1_PIA = 390005;

	public const int BATTLE_1v1_DIA = 390006;

	public const int BATTLE_1v1_KING = 390007;

	public const int BATTLE_1v1_SUCC = 390008;

	public const int BATTLE_1v1_FAIL = 390009;

	public const int BATTLE_1v1_TIME = 390010;

	public const int BATTLE_1v1_DATA = 390011;

	public const int BATTLE_1v1_DES = 390012;

	public const int BATTLE_1v1_SEA = 390013;

	public const int BATTLE_1v1_DI = 390014;

	public const int BATTLE_1v1_MAX = 390015;

	public const int BATTLE_1v1_TITLE = 390016;

	public const int BATTLE_1v1_HDES = 390017;

	/// <summary>
	/// These ids run from 410000 to 410011. The ten slot names sit between the use-level id and the
	/// unmet-level id.
	/// </summary>
	public const int GODINSTALLED_USE_LEVEL = 410000;

	public const int GODINSTALLED_HEAD = 410001;

	public const int GODINSTALLED_NECK = 410002;

	public const int GODINSTALLED_SHOULDER = 410003;

	public const int GODINSTALLED_THORAX = 410004;

	public const int GODINSTALLED_HAND = 410005;

	public const int GODINSTALLED_LEG = 410006;

	public const int GODINSTALLED_BACK = 410007;

	public const int GODINSTALLED_FOOT = 410008;

	public const int GODINSTALLED_FINGER = 410009;

	public const int GODINSTALLED_WAIST = 410010;

	public const int GODINSTALLED_UNMEETLEVEL = 410011;

	/// <summary>
	/// The two countdown tip ids are adjacent, 420000 and 420001.
	/// </summary>
	public const int EquipImmediatelyCountDownTip = 420000;

	public const int AutoUseItemCountDownTip = 420001;

	public const int AddExp = 460000;

	/// <summary>
	/// The message system ids run from 470000 to 470008. 470007 is not named here.
	/// </summary>
	public const int MESSAGESYSTEM_NEWNUM = 470000;

	public const int MESSAGESYSTEM_ADDUNION = 470001;

	public const int MESSAGESYSTEM_ADDFRIEND = 470002;

	public const int MESSAGESYSTEM_FORMTEAM = 470003;

	public const int MESSAGESYSTEM_INVITEUNION = 470004;

	public const int MESSAGESYSTEM_GIVEMEEXP = 470005;

	public const int MESSAGESYSTEM_GIVEOTHEREXP = 470006;

	public const int MESSAGESYSTEM_MAIL = 470008;

	/// <summary>
	/// The PK ids run from 170000 to 170005. The last value is shared by two names.
	/// </summary>
	public const int CUR_EVIL_VALUE = 170000;

	public const int PK_TEAM_TYPE_DESC = 170001;

	public const int PK_PEACE_TYPE_DESC = 170002;

	public const int PK_UNION_TYPE_DESC = 170003;

	public const int PK_KILL_TYPE_DESC = 170004;

	public const int PK_TEAM_TYPE_BASE = 170005;

	/// <summary>
	/// PK_TYPE_CHANGE has the same value as PK_TEAM_TYPE_BASE, 170005, so both names return the
	/// same table text.
	/// </summary>
	public const int PK_TYPE_CHANGE = 170005;

	/// <summary>
	/// For these ids, each BATTLE_3v3_Mn equals 450000 + n, with n from 0 to 17. For example, M12
	/// is 450012.
	/// </summary>
	public const int BATTLE_3v3_M0 = 450000;

	public const int BATTLE_3v3_M1 = 450001;

	public const int BATTLE_3v3_M2 = 450002;

	public const int BATTLE_3v3_M3 = 450003;

	public const int BATTLE_3v3_M4 = 450004;

	public const int BATTLE_3v3_M5 = 450005;

	public const int BATTLE_3v3_M6 = 450006;

	public const int BATTLE_3v3_M7 = 450007;

	public const int BATTLE_3v3_M8 = 450008;

	public const int BATTLE_3v3_M9 = 450009;

	public const int BATTLE_3v3_M10 = 450010;

	public const int BATTLE_3v3_M11 = 450011;

	public const int BATTLE_3v3_M12 = 450012;

	public const int BATTLE_3v3_M13 = 450013;

	public const int BATTLE_3v3_M14 = 450014;

	public const int BATTLE_3v3_M15 = 450015;

	public const int BATTLE_3v3_M16 = 450016;

	public const int BATTLE_3v3_M17 = 450017;

	/// <summary>
	/// The boss DPS and box-opening ids share the block 370000 to 370009 and are interleaved. The
	/// box ids are 370004–370006 and 370009.
	/// </summary>
	public const int BOSS_DPS_BOSS_LEVEL = 370000;

	public const int BOSS_DPS_OPEN_TIME = 370001;

	public const int BOSS_DPS_COUNT_DOWN = 370002;

	public const int BOSS_DPS_RANK_ME = 370003;

	public const int OPEN_BOX_REMAIN_TIME = 370004;

	public const int OPEN_BOX_REMAIN_NUM = 370005;

	public const int OPEN_BOX_NO_MORE = 370006;

	public const int BOSS_DPS_RANK_1 = 370007;

	public const int BOSS_DPS_RANK_2 = 370008;

	public const int OPEN_BOX_EXIT = 370009;

	/// <summary>
	/// Each UNION_LABEL_n equals 700000 + n, with n from 0 to 30. For example, UNION_LABEL_25 is
	/// 700025.
	/// </summary>
	public const int UNION_LABEL_0 = 700000;

	public const int UNION_LABEL_1 = 700001;

	public const int UNION_LABEL_2 = 700002;

	public const int UNION_LABEL_3 = 700003;

	public const int UNION_LABEL_4 = 700004;

	public const int UNION_LABEL_5 = 700005;

	public const int UNION_LABEL_6 = 700006;

	public const int UNION_LABEL_7 = 700007;

	public const int UNION_LABEL_8 = 700008;

	public const int UNION_LABEL_9 = 700009;

	public const int UNION_LABEL_10 = 700010;

	public const int UNION_LABEL_11 = 700011;

	public const int UNION_LABEL_12 = 700012;

	public const int UNION_LABEL_13 = 700013;

	public const int UNION_LABEL_14 = 700014;

	public const int UNION_LABEL_15 = 700015;

	public const int UNION_LABEL_16 = 700016;

	public const int UNION_LABEL_17 = 700017;

	public const int UNION_LABEL_18 = 700018;

	public const int UNION_LABEL_19 = 700019;

	public const int UNION_LABEL_20 = 700020;

	public const int UNION_LABEL_21 = 700021;

	public const int UNION_LABEL_22 = 700022;

	public const int UNION_LABEL_23 = 700023;

	public const int UNION_LABEL_24 = 700024;

	public const int UNION_LABEL_25 = 700025;

	public const int UNION_LABEL_26 = 700026;

	public const int UNION_LABEL_27 = 700027;

	public const int UNION_LABEL_28 = 700028;

	public const int UNION_LABEL_29 = 700029;

	public const int UNION_LABEL_30 = 700030;

	/// <summary>
	/// Each MOUNT_LABEL_n equals 330000 + n, with n from 0 to 3.
	/// </summary>
	public const int MOUNT_LABEL_0 = 330000;

	public const int MOUNT_LABEL_1 = 330001;

	public const int MOUNT_LABEL_2 = 330002;

	public const int MOUNT_LABEL_3 = 330003;

	/// <summary>
	/// Each PRACTICE_LABEL_n equals 270000 + n, with n from 0 to 4.
	/// </summary>
	public const int PRACTICE_LABEL_0 = 270000;

	public const int PRACTICE_LABEL_1 = 270001;

	public const int PRACTICE_LABEL_2 = 270002;

	public const int PRACTICE_LABEL_3 = 270003;

	public const int PRACTICE_LABEL_4 = 270004;

	/// <summary>
	/// Each FRIEND_LABEL_n equals 360000 + n, with n from 0 to 18. For example, FRIEND_LABEL_11 is
	/// 360011.
	/// </summary>
	public const int FRIEND_LABEL_0 = 360000;

	public const int FRIEND_LABEL_1 = 360001;

	public const int FRIEND_LABEL_2 = 360002;

	public const int FRIEND_LABEL_3 = 360003;

	public const int FRIEND_LABEL_4 = 360004;

	public const int FRIEND_LABEL_5 = 360005;

	public const int FRIEND_LABEL_6 = 360006;

	public const int FRIEND_LABEL_7 = 360007;

	public const int FRIEND_LABEL_8 = 360008;

	public const int FRIEND_LABEL_9 = 360009;

	public const int FRIEND_LABEL_10 = 360010;

	public const int FRIEND_LABEL_11 = 360011;

	public const int FRIEND_LABEL_12 = 360012;

	public const int FRIEND_LABEL_13 = 360013;

	public const int FRIEND_LABEL_14 = 360014;

	public const int FRIEND_LABEL_15 = 360015;

	public const int FRIEND_LABEL_16 = 360016;

	public const int FRIEND_LABEL_17 = 360017;

	public const int FRIEND_LABEL_18 = 360018;

	/// <summary>
	/// Each SpotGoldHand_n equals 510000 + n, with n from 0 to 8.
	/// </summary>
	public const int SpotGoldHand_0 = 510000;

	public const int SpotGoldHand_1 = 510001;

	public const int SpotGoldHand_2 = 510002;

	public const int SpotGoldHand_3 = 510003;

	public const int SpotGoldHand_4 = 510004;

	public const int SpotGoldHand_5 = 510005;

	public const int SpotGoldHand_6 = 510006;

	public const int SpotGoldHand_7 = 510007;

	public const int SpotGoldHand_8 = 510008;

	/// <summary>
	/// S_SHOP_BUY_TIP stands alone at 220000.
	/// </summary>
	public const int S_SHOP_BUY_TIP = 220000;

	/// <summary>
	/// The auction and booth ids run without gaps from 45400 to 45405.
	/// </summary>
	public const int BUY_AUCTIONITEM_SUC = 45400;

	public const int UP_BOOTH_FAILED = 45401;

	public const int DOWN_BOOTH_SUC = 45402;

	public const int UP_BOOTH_SUC = 45403;

	public const int PRICE_CANNOT_LESST_WO = 45404;

	public const int NUMBER_CANNOT_LESS_ONE = 45405;

	/// <summary>
	/// The suit, level and activation ids run without gaps from 47400 to 47406.
	/// </summary>
	public const int SUIT_EFFECT = 47400;

	public const int ALL_SUITEFFECT = 47401;

	public const int NUMBER_NOT_ENOUGH = 47402;

	public const int TOP_LEVEL = 47403;

	public const int PUZZLE_TOP_LEVEL = 47404;

	public const int UPGRADE_LEVEL = 47405;

	public const int ACTIVATION = 47406;

	/// <summary>
	/// The system setting ids run without gaps from 58000 to 58003.
	/// </summary>
	public const int SYSTEMSETTING_DES_1 = 58000;

	public const int SYSTEMSETTING_DES_2 = 58001;

	public const int SYSTEMSETTING_OPEN = 58002;

	public const int SYSTEMSETTING_CLOSE = 58003;

	/// <summary>
	/// The map and monster ids fall into three separate runs: 49010, then 49100–49101, then
	/// 49110–49112.
	/// </summary>
	public const int LEVELNOT_ENOUGH_MAPLEVEL = 49010;

	public const int MONSTER_KILLTITLE = 49100;

	public const int MONSTER_AWARD = 49101;

	public const int NEEDGOOS_NOTENOUGH = 49110;

	public const int ALREADYFRESH = 49111;

	public const int NEXTFRESHTIME = 49112;

	/// <summary>
	/// This pair uses 44706 and 44707.
	/// </summary>
	public const int ADDSIGN_GOODS_NOT_ENOUGH = 44706;

	public const int SURE_ADDSIGN_MSG = 44707;

	/// <summary>
	/// The genius ids run without gaps from 430000 to 430005.
	/// </summary>
	public const int GENIUS_POINT_NOT_ENOUGH = 430000;

	public const int GENIUS_ROLE_LEVEL_CONDITION = 430001;

	public const int GENIUS_CONDITION = 430002;

	public const int GENIUS_RESET_FREE_TIPS = 430003;

	public const int GENIUS_FREE_TIPS = 430004;

	public const int GENIUS_NEXT_LEVEL = 430005;

	/// <summary>
	/// The rank and worship ids run without gaps from 53013 to 53016. This is the last block before
	/// the lookup methods.
	/// </summary>
	public const int NOT_ON_LIST = 53013;

	public const int MINE_RANK_TITLE = 53014;

	public const int WORSHIP_NOTIN_GUILD = 53015;

	public const int WORSHIP_SUC = 53016;

	/// <summary>
	/// Turns a numeric id, usually one of the constants above, into display text by asking the
	/// language table singleton. When isColon is true, the separator " :  " (a space, a colon, two
	/// spaces) is appended. For example, if the table text for an id is "HP", the result is "HP :
	/// ".
	/// </summary>
	public static string GetString(int langId, bool isColon = false)
	{
		// The singleton is fetched on every call rather than cached in this class. Whatever text
		// the table holds at that moment is what gets returned.
		string text = GameUILangDataForm.GetInstance().GetString(langId);
		// The separator is added after the lookup, so callers should not append their own colon as
		// well. If the table returned null here, C# string concatenation would produce just " :  "
		// instead of null.
		if (isColon)
		{
			// The separator is a fixed literal. Changing it alters every label built with isColon
			// in both overloads, because each overload has its own copy of this line.
			text += " :  ";
		}
		return text;
	}

	/// <summary>
	/// Looks the text up by its key in the language table instead of its id; a key the table does
	/// not hold comes back as the key itself. isColon appends the separator as above.
	/// </summary>
	public static string GetString(string langKey, bool isColon = false)
	{
		// This uses the same singleton as the numeric overload, but calls its string-key lookup
		// instead of the id lookup.
		string text = GameUILangDataForm.GetInstance().GetString(langKey);
		if (isColon)
		{
			// This repeats the numeric overload's post-processing word for word. Keep the two
			// separators identical, or labels built from keys and labels built from ids will
			// differ.
			text += " :  ";
		}
		return text;
	}
}
