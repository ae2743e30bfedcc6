/*
 * Describes flop details: a MarketBaseItem, a TokenAndGoodsItem shown as the reward, a repeated
 * pool of FlopGoodsItem, and six ints for the lave free reset and flop counts, the reset gold, the
 * token type and the one and all costs. Members map to fields 1 to 9 in declaration order. The
 * same member names appear in C2886_FlopResetRespMessage under different numbers, so the numbers
 * must not be copied between the two classes.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2885_FlopDetailRespMessage")]
	public class C2885_FlopDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C2885_FlopDetailRespMessage() {}

		private MarketBaseItem _baseItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}
		/// <summary>
		/// A nested ProtoGoodsCommon message, null until set and absent from the wire while it is
		/// null.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _showReward;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"showReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem showReward
		{
			get { return _showReward; }
			set { _showReward = value; }
		}
		/// <summary>
		/// This list is field 3 here, while the reset reply uses field 8 for the same list. Each
		/// FlopGoodsItem is written as its own length-prefixed entry with tag 0x1A.
		/// </summary>
		private readonly global::System.Collections.Generic.List<FlopGoodsItem> _poolFlopGoods = new global::System.Collections.Generic.List<FlopGoodsItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"poolFlopGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<FlopGoodsItem> poolFlopGoods
		{
			get { return _poolFlopGoods; }
		}
		/// <summary>
		/// A count of 0 is not written, so the reader sees 0 from the initializer either way.
		/// </summary>
		private int _laveFreeResetTimes = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"laveFreeResetTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int laveFreeResetTimes
		{
			get { return _laveFreeResetTimes; }
			set { _laveFreeResetTimes = value; }
		}
		private int _resetGold = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"resetGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int resetGold
		{
			get { return _resetGold; }
			set { _resetGold = value; }
		}
		private int _laveFreeFlopTimes = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"laveFreeFlopTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int laveFreeFlopTimes
		{
			get { return _laveFreeFlopTimes; }
			set { _laveFreeFlopTimes = value; }
		}
		/// <summary>
		/// flopTokenType is field 7 here and field 5 in the reset reply. Its values are plain ints,
		/// and this type attaches no enum to them.
		/// </summary>
		private int _flopTokenType = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"flopTokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int flopTokenType
		{
			get { return _flopTokenType; }
			set { _flopTokenType = value; }
		}
		/// <summary>
		/// flopOneCost (8) and flopAllCost (9) are separate ints, and nothing in this type derives
		/// one from the other. A flopOneCost of 300 goes out as 0x40 0xAC 0x02, because the tag is
		/// (8&lt;&lt;3)|0 = 64 and 300 needs two varint bytes.
		/// </summary>
		private int _flopOneCost = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"flopOneCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int flopOneCost
		{
			get { return _flopOneCost; }
			set { _flopOneCost = value; }
		}
		private int _flopAllCost = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"flopAllCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int flopAllCost
		{
			get { return _flopAllCost; }
			set { _flopAllCost = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
