/*
 * Response with four optional fields: a ChargeInfoItem, an info string, a ChargeOrderItem and an
 * int status, reusing item types that the C2801 response also carries. Its command number 2802 is
 * in the ProtoCharge enum.
 */
namespace ProtoCharge
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2802_ChargeFastRechargeRespMessage")]
	public class C2802_ChargeFastRechargeRespMessage : global::ProtoBuf.IExtensible
	{
		public C2802_ChargeFastRechargeRespMessage() {}

		/// <summary>
		/// Same ChargeInfoItem type as the entries of the C2801 response list, here sent singly.
		/// </summary>
		private global::ProtoCharge.ChargeInfoItem _chargeItem = default(global::ProtoCharge.ChargeInfoItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chargeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCharge.ChargeInfoItem chargeItem
		{
			get { return _chargeItem; }
			set { _chargeItem = value; }
		}

		/// <summary>
		/// DefaultValue("") makes protobuf-net skip an empty string, so empty and absent read back
		/// alike.
		/// </summary>
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private global::ProtoCharge.ChargeOrderItem _orderItem = default(global::ProtoCharge.ChargeOrderItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"orderItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCharge.ChargeOrderItem orderItem
		{
			get { return _orderItem; }
			set { _orderItem = value; }
		}

		/// <summary>
		/// Zero is not written and reads back as zero; TwosComplement makes a negative value such
		/// as -1 take ten varint bytes.
		/// </summary>
		private int _status;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
