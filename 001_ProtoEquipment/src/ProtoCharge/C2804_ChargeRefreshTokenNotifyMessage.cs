/*
 * Declares a protobuf-net message with no fields; its command number 2804 is in the ProtoCharge
 * enum, so receiving it conveys nothing beyond the type itself.
 */
namespace ProtoCharge
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2804_ChargeRefreshTokenNotifyMessage")]
	public class C2804_ChargeRefreshTokenNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C2804_ChargeRefreshTokenNotifyMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
