/*
 * Lists quest kinds as a protobuf enum. The wire carries the number, not the name or the
 * declaration order, and each value from 0 through 23 is used exactly once.
 */
namespace ProtoQuest
{
	[global::ProtoBuf.ProtoContract(Name=@"QuestType")]
	public enum QuestType
	{
		BranchQuest = 0,
		DropQuest = 1,
		Reward = 2,
		Boss = 17,
		MainQuest = 4,
		Customs = 5,
		Everydate = 6,
		QuestMetro = 7,
		T_PATROL = 8,
		NEW_PLAYER_GUIDE = 9,
		T_QTE_INSTANCE = 15,
		Common = 11,
		Branch = 12,
		Mail = 13,
		GUILD = 14,
		relation = 10,
		COMMERCIAL = 16,
		GOLD_ORDER = 3,
		Soul = 18,
		ForceBookHelpQuest = 19,
		FormbookQuest = 20,
		TeamGhostQuest = 21,
		SceneQuest = 22,
		GodWeaponQuest = 23
	}
}
