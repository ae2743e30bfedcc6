/*
 * Declares no fields, so this protobuf-net request with the C1708 prefix has an empty payload. Its
 * extensionObject keeps any unknown fields read in.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1708_GuildPositionDataReqMessage")]
	public class C1708_GuildPositionDataReqMessage : global::ProtoBuf.IExtensible
	{
		public C1708_GuildPositionDataReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
