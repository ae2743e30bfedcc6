/*
 * Protobuf enum contract named BuffIsDieClearType that declares no members.
 */
namespace ProtoSkill
{
	[global::ProtoBuf.ProtoContract(Name=@"BuffIsDieClearType")]
	public enum BuffIsDieClearType
	{

	}
}
