/*
 * Protobuf enum with one value, MASTER_EXP, written as 0.
 */
namespace ProtoRole
{
	[global::ProtoBuf.ProtoContract(Name=@"expfuntype")]
	public enum expfuntype
	{
		MASTER_EXP = 0
	}
}
