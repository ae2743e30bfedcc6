namespace ProtoCommon
{
	/// <summary>
	/// The command numbers that GameQuestManager's quest shortcuts send: each member is the number of
	/// the message its shortcut's body travels as (CLIMB_PANEL, C0260_ClimbPanelReqMessage, is 260).
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"UserShowCmd")]
	public enum UserShowCmd
	{
		ACTIVITY_INFO = 4001,
		CLIMB_PANEL = 260,
		FRIEND_PANEL = 1201,
		GODWEAPON_INTO = 1430,
		GRADE_PANEL = 771,
		GULID_DETAIL = 1700,
		INTANCE = 620,
		PARTNERHIP_INTO = 1851,
		PROCEED = 1021,
		SEANCE_PANEL = 870,
		SKILL_PANEL = 630,
		TRANSIT = 2630,
	}
}
