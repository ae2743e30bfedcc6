/*
 * Declares a protobuf enum whose only value, Ok, is 0.
 */
namespace ProtoTeamBattle
{
	[global::ProtoBuf.ProtoContract(Name=@"TeamMatchResultType")]
	public enum TeamMatchResultType
	{
		Ok = 0
	}
}
