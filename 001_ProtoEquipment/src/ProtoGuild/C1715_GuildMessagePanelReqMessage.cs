/*
 * Field-less protobuf contract; its sole state is the extension object, which is created only when
 * protobuf-net asks for it with createIfMissing true.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1715_GuildMessagePanelReqMessage")]
	public class C1715_GuildMessagePanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1715_GuildMessagePanelReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
