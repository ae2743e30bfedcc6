/*
 * Has no data fields: serializing an instance with no extension data yields zero bytes, and the
 * only state it holds is the extension store for unrecognized fields.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1714_GuildQuestRefreshReqMessage")]
	public class C1714_GuildQuestRefreshReqMessage : global::ProtoBuf.IExtensible
	{
		public C1714_GuildQuestRefreshReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
