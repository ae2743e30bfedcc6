/*
 * Declares no fields, so this protobuf-net request with the C1707 prefix encodes to an empty
 * payload unless unknown fields were read into it.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1707_GuildLeaveReqMessage")]
	public class C1707_GuildLeaveReqMessage : global::ProtoBuf.IExtensible
	{
		public C1707_GuildLeaveReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
