/*
 * Request message with no declared fields, so it encodes to zero bytes unless unknown fields were
 * kept.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1700_GuildDetailReqMessage")]
	public class C1700_GuildDetailReqMessage : global::ProtoBuf.IExtensible
	{
		public C1700_GuildDetailReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
