/*
 * Declares no fields, so this protobuf-net request with the C1704 prefix encodes to zero bytes.
 * Only unknown fields read into extensionObject would be written back.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1704_GuildMembersReqMessage")]
	public class C1704_GuildMembersReqMessage : global::ProtoBuf.IExtensible
	{
		public C1704_GuildMembersReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
