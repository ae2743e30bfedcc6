/*
 * A protobuf contract with no fields: a new instance encodes to zero bytes, and only the extension
 * store can hold any state.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1724_GuildJoinOneKeyReqMessage")]
	public class C1724_GuildJoinOneKeyReqMessage : global::ProtoBuf.IExtensible
	{
		public C1724_GuildJoinOneKeyReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
