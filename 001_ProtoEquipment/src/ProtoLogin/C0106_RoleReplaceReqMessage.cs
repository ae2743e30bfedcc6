/*
 * Declares a protobuf-net contract with no fields; an instance writes no bytes of its own and only
 * round-trips the unknown fields held by its extension store.
 */
namespace ProtoLogin
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0106_RoleReplaceReqMessage")]
	public class C0106_RoleReplaceReqMessage : global::ProtoBuf.IExtensible
	{
		public C0106_RoleReplaceReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
