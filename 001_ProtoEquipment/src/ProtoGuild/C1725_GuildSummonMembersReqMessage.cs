/*
 * Declares no data members, only the extension store that protobuf-net fills with fields it does
 * not recognize, so a fresh instance encodes as an empty body.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1725_GuildSummonMembersReqMessage")]
	public class C1725_GuildSummonMembersReqMessage : global::ProtoBuf.IExtensible
	{
		public C1725_GuildSummonMembersReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
