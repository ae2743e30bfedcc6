namespace ProtoSkill
{
	[global::ProtoBuf.ProtoContract(Name=@"BuffType")]
	public enum BuffType
	{
		// A buff that only shows information (a bubble); it is shown even when effects are hidden.
		SHOW_INFO = 1,
	}
}
