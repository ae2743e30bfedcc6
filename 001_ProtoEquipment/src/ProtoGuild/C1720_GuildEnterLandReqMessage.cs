/*
 * Empty protobuf contract that carries nothing but the lazily created extension store, so a fresh
 * instance serializes to zero bytes.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1720_GuildEnterLandReqMessage")]
	public class C1720_GuildEnterLandReqMessage : global::ProtoBuf.IExtensible
	{
		public C1720_GuildEnterLandReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
