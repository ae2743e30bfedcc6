/*
 * Tips request with no declared fields, so its body is empty apart from unknown fields kept in
 * extensionObject; C1891_HideAndSeekTipsRespMessage carries the desc text.
 */
namespace ProtoHideAndSeek
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1891_HideAndSeekTipsReqMessage")]
	public class C1891_HideAndSeekTipsReqMessage : global::ProtoBuf.IExtensible
	{
		public C1891_HideAndSeekTipsReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
