/*
 * Response pairing a repeated list of ChargeInfoItem entries (tag 1) with an optional
 * ChargeOrderItem (tag 2); its command number 2801 appears in the ProtoCharge enum.
 */
namespace ProtoCharge
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2801_ChargeMoneyListRespMessage")]
	public class C2801_ChargeMoneyListRespMessage : global::ProtoBuf.IExtensible
	{
		public C2801_ChargeMoneyListRespMessage() {}

		/// <summary>
		/// Read-only and created up front, so the list is never null; protobuf-net fills it by
		/// adding each tag-1 entry on read, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCharge.ChargeInfoItem> _chargeList = new global::System.Collections.Generic.List<global::ProtoCharge.ChargeInfoItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"chargeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCharge.ChargeInfoItem> chargeList
		{
			get { return _chargeList; }
		}

		/// <summary>
		/// Null until set, and then left out when writing.
		/// </summary>
		private global::ProtoCharge.ChargeOrderItem _orderItem = default(global::ProtoCharge.ChargeOrderItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"orderItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCharge.ChargeOrderItem orderItem
		{
			get { return _orderItem; }
			set { _orderItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
