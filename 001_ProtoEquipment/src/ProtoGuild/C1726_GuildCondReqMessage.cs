/*
 * A contract with no fields; serializing a new instance produces zero bytes, and fields it does
 * not define are held in the extension store rather than dropped.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1726_GuildCondReqMessage")]
	public class C1726_GuildCondReqMessage : global::ProtoBuf.IExtensible
	{
		public C1726_GuildCondReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
