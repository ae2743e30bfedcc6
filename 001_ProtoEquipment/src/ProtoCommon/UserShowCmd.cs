namespace ProtoCommon
{
	/// <summary>
	/// Values of UserShowCmd as the game code reads them.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"UserShowCmd")]
	public enum UserShowCmd
	{
		ACTIVITY_INFO = 0,
		CLIMB_PANEL = 1,
		FRIEND_PANEL = 2,
		GODWEAPON_INTO = 3,
		GRADE_PANEL = 4,
		GULID_DETAIL = 5,
		INTANCE = 6,
		PARTNERHIP_INTO = 7,
		PROCEED = 8,
		SEANCE_PANEL = 9,
		SKILL_PANEL = 10,
		TRANSIT = 11,
	}
}
