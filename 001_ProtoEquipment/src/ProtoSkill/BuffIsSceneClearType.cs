/*
 * Protobuf enum contract named BuffIsSceneClearType that declares no members.
 */
namespace ProtoSkill
{
	[global::ProtoBuf.ProtoContract(Name=@"BuffIsSceneClearType")]
	public enum BuffIsSceneClearType
	{

	}
}
