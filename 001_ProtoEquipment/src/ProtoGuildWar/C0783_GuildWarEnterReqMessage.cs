/*
 * Fieldless request to enter the guild war; only unknown extension fields could make its encoded
 * body non-empty.
 */
namespace ProtoGuildWar
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0783_GuildWarEnterReqMessage")]
	public class C0783_GuildWarEnterReqMessage : global::ProtoBuf.IExtensible
	{
		public C0783_GuildWarEnterReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
