/*
 * Holds no fields; an instance encodes to an empty body, and any unrecognized fields received with
 * it are kept so that a rewrite carries them along.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1718_GuildPanelUpdateNotifyMessage")]
	public class C1718_GuildPanelUpdateNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1718_GuildPanelUpdateNotifyMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
