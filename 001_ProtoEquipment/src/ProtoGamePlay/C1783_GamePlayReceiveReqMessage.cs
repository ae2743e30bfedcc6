/*
 * Request of the 1783 pair with no fields of its own. Only tags held in its extension store can
 * add bytes when it is encoded.
 */
namespace ProtoGamePlay
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1783_GamePlayReceiveReqMessage")]
	public class C1783_GamePlayReceiveReqMessage : global::ProtoBuf.IExtensible
	{
		public C1783_GamePlayReceiveReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
