/*
 * Request with one nested ChargeRequestCodeItem under tag 1, laid out exactly like
 * C2802_ChargeFastRechargeReqMessage, so the two encode to identical bytes for the same content.
 */
namespace ProtoCharge
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2805_ChargePrepBuyGoodsReqMessage")]
	public class C2805_ChargePrepBuyGoodsReqMessage : global::ProtoBuf.IExtensible
	{
		public C2805_ChargePrepBuyGoodsReqMessage() {}

		/// <summary>
		/// Null until set; protobuf-net then writes nothing, giving a zero-length body.
		/// </summary>
		private global::ProtoCharge.ChargeRequestCodeItem _requestCode = default(global::ProtoCharge.ChargeRequestCodeItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"requestCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCharge.ChargeRequestCodeItem requestCode
		{
			get { return _requestCode; }
			set { _requestCode = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
