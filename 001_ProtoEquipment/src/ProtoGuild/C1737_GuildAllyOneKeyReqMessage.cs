/*
 * Field-less protobuf request; an instance carries no data of its own and serializes to zero bytes
 * unless extension data was captured.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1737_GuildAllyOneKeyReqMessage")]
	public class C1737_GuildAllyOneKeyReqMessage : global::ProtoBuf.IExtensible
	{
		public C1737_GuildAllyOneKeyReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
