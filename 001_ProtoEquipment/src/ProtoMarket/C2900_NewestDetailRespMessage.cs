/*
 * Response describing a market entry: a shared MarketBaseItem header, a list of DropRewardItem
 * rewards, a ProtoCharge.ChargeRequestCodeItem, a token type and price as ints, and two strings.
 * It pulls types from the ProtoDrop and ProtoCharge namespaces, so those contracts must stay
 * compatible for this message to decode.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2900_NewestDetailRespMessage")]
	public class C2900_NewestDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C2900_NewestDetailRespMessage() {}

		private MarketBaseItem _baseItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}
		/// <summary>
		/// The list is readonly and exposed without a setter: protobuf-net adds each decoded tag-2
		/// entry to this existing instance, so the collection is never null and simply holds zero
		/// items when the reply carries no rewards.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> _rewards = new global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem>();
		/// <summary>
		/// As a repeated field it has no IsRequired or DefaultValue; entries keep the order in
		/// which they appear on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> rewards
		{
			get { return _rewards; }
		}
		private ProtoCharge.ChargeRequestCodeItem _chargeCode;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"chargeCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCharge.ChargeRequestCodeItem chargeCode
		{
			get { return _chargeCode; }
			set { _chargeCode = value; }
		}
		private int _tokenType = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenType
		{
			get { return _tokenType; }
			set { _tokenType = value; }
		}
		/// <summary>
		/// An int field like tokenType: zero is skipped on write, so a price of 0 and an absent
		/// price decode the same.
		/// </summary>
		private int _price = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int price
		{
			get { return _price; }
			set { _price = value; }
		}
		/// <summary>
		/// Typed as a string, not a number; empty by default and omitted on write when empty.
		/// </summary>
		private string _surplusTimes = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"surplusTimes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string surplusTimes
		{
			get { return _surplusTimes; }
			set { _surplusTimes = value; }
		}
		private string _btName = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"btName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string btName
		{
			get { return _btName; }
			set { _btName = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
