/*
 * Declares a protobuf-net contract with no fields of its own, so an instance serializes to nothing
 * except any unknown fields kept in its extension store.
 */
namespace ProtoLogin
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0105_AdditionDataReqMessage")]
	public class C0105_AdditionDataReqMessage : global::ProtoBuf.IExtensible
	{
		public C0105_AdditionDataReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
