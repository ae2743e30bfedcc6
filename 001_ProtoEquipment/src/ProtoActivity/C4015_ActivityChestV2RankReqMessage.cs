/*
 * Defines a protobuf-net message with no fields, so its body is empty apart from any unknown
 * fields retained in the extension object.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C4015_ActivityChestV2RankReqMessage")]
	public class C4015_ActivityChestV2RankReqMessage : global::ProtoBuf.IExtensible
	{
		public C4015_ActivityChestV2RankReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
