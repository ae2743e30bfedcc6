using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarketFundItem")]
	public class MarketFundItem : global::ProtoBuf.IExtensible
	{
		public MarketFundItem() {}

		private int _status = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		/// <summary>
		/// Varint encoded: a level of 10 takes one byte after the tag byte (2&lt;&lt;3)|0 = 16,
		/// while a negative level would take ten.
		/// </summary>
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		/// <summary>
		/// Stays null when field 3 is absent from the payload.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _reward;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem reward
		{
			get { return _reward; }
			set { _reward = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
