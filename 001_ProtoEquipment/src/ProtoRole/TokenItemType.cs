/*
 * Protobuf enum whose two values travel as numbers 0 and 1.
 */
namespace ProtoRole
{
	[global::ProtoBuf.ProtoContract(Name=@"TokenItemType")]
	public enum TokenItemType
	{
		BONUS_ITEM = 0,
		ATTRIBUTE_ITEM = 1
	}
}
