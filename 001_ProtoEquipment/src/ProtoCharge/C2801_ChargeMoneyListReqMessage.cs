namespace ProtoCharge
{
	/// <summary>
	/// Declares a protobuf-net message with no fields, so its body is empty apart from any unknown
	/// fields kept in its extension object.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2801_ChargeMoneyListReqMessage")]
	public class C2801_ChargeMoneyListReqMessage : global::ProtoBuf.IExtensible
	{
		public C2801_ChargeMoneyListReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
