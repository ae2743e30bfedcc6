/*
 * Declares a protobuf contract with no fields of its own, so an instance without extension data
 * serializes to zero bytes, and unknown fields read into it are kept in its extension store.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1713_GuildQuestPanelReqMessage")]
	public class C1713_GuildQuestPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1713_GuildQuestPanelReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
