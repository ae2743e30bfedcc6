/*
 * Declares no fields, so an instance with no stored unknown fields serializes to an empty byte
 * sequence.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0582_ActivityBuyTimesReqMessage")]
	public class C0582_ActivityBuyTimesReqMessage : global::ProtoBuf.IExtensible
	{
		public C0582_ActivityBuyTimesReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
