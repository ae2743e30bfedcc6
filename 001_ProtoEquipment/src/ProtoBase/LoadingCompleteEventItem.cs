/*
 * Message type with no declared fields; an instance serializes to zero bytes, and any tags it
 * receives are kept only in the extension object.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoadingCompleteEventItem")]
	public class LoadingCompleteEventItem : global::ProtoBuf.IExtensible
	{
		public LoadingCompleteEventItem() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
