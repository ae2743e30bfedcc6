namespace ProtoCommon
{
	/// <summary>
	/// Values of RoleState as the game code reads them.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"RoleState")]
	public enum RoleState
	{
		CheerLeader = 0,
		ROLE_STATE_SQUAREDANCE = 1,
	}
}
