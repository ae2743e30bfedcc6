using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarketExchangeItem")]
	public class MarketExchangeItem : global::ProtoBuf.IExtensible
	{
		public MarketExchangeItem() {}

		/// <summary>
		/// An exchangeId of 0 equals the default and is omitted on write, so 0 reads back the same
		/// as a missing id.
		/// </summary>
		private int _exchangeId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"exchangeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int exchangeId
		{
			get { return _exchangeId; }
			set { _exchangeId = value; }
		}
		private ProtoGoodsCommon.TokenAndGoodsItem _obtain;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"obtain", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem obtain
		{
			get { return _obtain; }
			set { _obtain = value; }
		}
		private ProtoGoodsCommon.TokenAndGoodsItem _consume;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"consume", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem consume
		{
			get { return _consume; }
			set { _consume = value; }
		}
		private ProtoCommon.TimesLimitItem _timesLimit;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"timesLimit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.TimesLimitItem timesLimit
		{
			get { return _timesLimit; }
			set { _timesLimit = value; }
		}

		/// <summary>
		/// Keeps any unrecognized fields, so a read, modify and write cycle preserves them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
