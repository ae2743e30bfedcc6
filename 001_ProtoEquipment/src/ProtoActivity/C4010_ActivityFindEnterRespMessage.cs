/*
 * Defines a protobuf-net message with no fields; it serializes to an empty body unless unknown
 * fields read earlier are held in the extension object.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C4010_ActivityFindEnterRespMessage")]
	public class C4010_ActivityFindEnterRespMessage : global::ProtoBuf.IExtensible
	{
		public C4010_ActivityFindEnterRespMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
