namespace ProtoTeam
{
	[global::ProtoBuf.ProtoContract(Name=@"TeamTargetTypeDefine")]
	public enum TeamTargetTypeDefine
	{
		PATH = 0
	}
}
