/*
 * Response message combining a nested MarketBaseItem, an int fundStatus, a repeated list of
 * MarketFundItem and a nested ChargeRequestCodeItem from the ProtoCharge namespace. The two nested
 * members default to null and are skipped when null, so after a read they stay null if the sender
 * left them out. The list is always present but may be empty.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2816_MarketFundDetailRespMessage")]
	public class C2816_MarketFundDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C2816_MarketFundDetailRespMessage() {}

		/// <summary>
		/// Check for null before use; only a message that contained tag 1 sets this field.
		/// </summary>
		private MarketBaseItem _baseItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}
		private int _fundStatus = default(int);
		/// <summary>
		/// An int with no range check here; zero is not written and reads back as zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fundStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fundStatus
		{
			get { return _fundStatus; }
			set { _fundStatus = value; }
		}
		/// <summary>
		/// Each MarketFundItem is written as its own length-delimited entry under tag 3, in list
		/// order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MarketFundItem> _fundList = new global::System.Collections.Generic.List<MarketFundItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"fundList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MarketFundItem> fundList
		{
			get { return _fundList; }
		}
		private ProtoCharge.ChargeRequestCodeItem _chargeCode;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"chargeCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCharge.ChargeRequestCodeItem chargeCode
		{
			get { return _chargeCode; }
			set { _chargeCode = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
