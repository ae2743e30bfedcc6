/*
 * Empty request body for the guild war panel; with no declared fields it serializes to zero bytes
 * unless extension data is attached.
 */
namespace ProtoGuildWar
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0780_GuildWarPanelReqMessage")]
	public class C0780_GuildWarPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C0780_GuildWarPanelReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
