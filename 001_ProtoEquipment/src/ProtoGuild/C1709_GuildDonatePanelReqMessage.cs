/*
 * Declares no fields, so this protobuf-net request with the C1709 prefix carries an empty payload
 * apart from any unknown fields kept in extensionObject.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1709_GuildDonatePanelReqMessage")]
	public class C1709_GuildDonatePanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1709_GuildDonatePanelReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
