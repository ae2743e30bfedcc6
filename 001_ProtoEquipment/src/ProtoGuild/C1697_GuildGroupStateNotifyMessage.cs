/*
 * Notification message with no declared fields, so it encodes to zero bytes unless extensionObject
 * holds unknown fields.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1697_GuildGroupStateNotifyMessage")]
	public class C1697_GuildGroupStateNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1697_GuildGroupStateNotifyMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
