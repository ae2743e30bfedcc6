/*
 * Declares no fields of its own, so every field read into it lands in the extension object and is
 * written back out unchanged on serialization.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleIdentityItem")]
	public class RoleIdentityItem : global::ProtoBuf.IExtensible
	{
		public RoleIdentityItem() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
