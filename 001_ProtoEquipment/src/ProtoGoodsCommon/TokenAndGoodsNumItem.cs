/*
 * Declares no fields, so an instance serializes to zero bytes unless extensionObject holds unknown
 * fields it picked up while decoding.
 */
namespace ProtoGoodsCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TokenAndGoodsNumItem")]
	public class TokenAndGoodsNumItem : global::ProtoBuf.IExtensible
	{
		public TokenAndGoodsNumItem() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
