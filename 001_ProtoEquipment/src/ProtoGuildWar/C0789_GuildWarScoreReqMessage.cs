/*
 * Fieldless request for guild war scores; its body is empty unless extension data was attached,
 * and a reader leaves such data in extensionObject.
 */
namespace ProtoGuildWar
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0789_GuildWarScoreReqMessage")]
	public class C0789_GuildWarScoreReqMessage : global::ProtoBuf.IExtensible
	{
		public C0789_GuildWarScoreReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
