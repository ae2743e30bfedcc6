/*
 * Defines a protobuf-net message with no fields; apart from any retained unknown fields, it
 * carries no data beyond its own arrival.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C4011_ActivityChestClearNotifyMessage")]
	public class C4011_ActivityChestClearNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C4011_ActivityChestClearNotifyMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
