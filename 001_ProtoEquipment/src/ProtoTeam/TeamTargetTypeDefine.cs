namespace ProtoTeam
{
	/// <summary>Values of a team's target type, read as plain ints by the callers.</summary>
	public static class TeamTargetTypeDefine
	{
		public const int PATH = 0;
	}
}
