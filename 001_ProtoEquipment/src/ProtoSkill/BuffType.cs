namespace ProtoSkill
{
	[global::ProtoBuf.ProtoContract(Name=@"BuffType")]
	public enum BuffType
	{

	}
}
