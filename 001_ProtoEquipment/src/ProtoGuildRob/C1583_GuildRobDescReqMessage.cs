/*
 * An empty request contract: it has no fields of its own, so it serializes to zero bytes unless
 * unknown fields kept in extensionObject are written back.
 */
namespace ProtoGuildRob
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1583_GuildRobDescReqMessage")]
	public class C1583_GuildRobDescReqMessage : global::ProtoBuf.IExtensible
	{
		public C1583_GuildRobDescReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
