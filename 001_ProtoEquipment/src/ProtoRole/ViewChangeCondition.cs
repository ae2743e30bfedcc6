/*
 * Protobuf enum of four conditions, serialized by number, 0 to 3.
 */
namespace ProtoRole
{
	[global::ProtoBuf.ProtoContract(Name=@"ViewChangeCondition")]
	public enum ViewChangeCondition
	{
		BASE = 0,
		SOUL = 1,
		VIP = 2,
		PK = 3
	}
}
