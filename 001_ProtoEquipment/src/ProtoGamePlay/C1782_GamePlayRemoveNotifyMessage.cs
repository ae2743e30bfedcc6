/*
 * Declares no fields, so its meaning lies only in which message type it is. It encodes to zero
 * bytes unless extension data is kept.
 */
namespace ProtoGamePlay
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1782_GamePlayRemoveNotifyMessage")]
	public class C1782_GamePlayRemoveNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1782_GamePlayRemoveNotifyMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
