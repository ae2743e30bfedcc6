/*
 * Response message with a nested MarketBaseItem, a repeated list of MarketExchangeItem and an int
 * uiType. baseItem is null unless the sender included tag 1, while exchanges is created with the
 * object and deserialization appends to it.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2818_MarketExchangeDetailRespMessage")]
	public class C2818_MarketExchangeDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C2818_MarketExchangeDetailRespMessage() {}

		private MarketBaseItem _baseItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}
		/// <summary>
		/// The property is getter-only, so callers fill the list with Add; an empty list writes
		/// nothing and reads back empty rather than null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MarketExchangeItem> _exchanges = new global::System.Collections.Generic.List<MarketExchangeItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"exchanges", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MarketExchangeItem> exchanges
		{
			get { return _exchanges; }
		}
		private int _uiType = default(int);
		/// <summary>
		/// A uiType of zero is omitted and reads back as zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"uiType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int uiType
		{
			get { return _uiType; }
			set { _uiType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
