/*
 * Holds the panel state that C1646_ClimbNewPanelRespMessage and C1648_ClimbResetNewRespMessage
 * carry as their panelItem: ints, a bool and two goods entries under tags 1 to 6. Scalars at their
 * default are not written, and the two nested goods fields come back null when they are missing.
 */
namespace ProtoClimb
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PanelNewItem")]
	public class PanelNewItem : global::ProtoBuf.IExtensible
	{
		public PanelNewItem() {}

		private int _battleScore;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}

		/// <summary>
		/// A bool with DataFormat.Default is sent as a varint. False matches the default and is
		/// skipped, while true is written as 0x10 0x01.
		/// </summary>
		private bool _canSweep;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"canSweep", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool canSweep
		{
			get { return _canSweep; }
			set { _canSweep = value; }
		}

		/// <summary>
		/// curLayer and maxLayer are separate varints at tags 3 and 5, and no check here ties one
		/// to the other.
		/// </summary>
		private int _curLayer;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curLayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curLayer
		{
			get { return _curLayer; }
			set { _curLayer = value; }
		}

		/// <summary>
		/// Typed TokenAndGoodsItem, unlike resetGoodsItem, which is a GoodsLiteItem. Both are
		/// length-delimited nested messages, at tags 4 and 6, and both are null until set or
		/// decoded.
		/// </summary>
		private global::ProtoGoodsCommon.TokenAndGoodsItem _goodsItem = default(global::ProtoGoodsCommon.TokenAndGoodsItem);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.TokenAndGoodsItem goodsItem
		{
			get { return _goodsItem; }
			set { _goodsItem = value; }
		}

		private int _maxLayer;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"maxLayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxLayer
		{
			get { return _maxLayer; }
			set { _maxLayer = value; }
		}

		private global::ProtoGoodsCommon.GoodsLiteItem _resetGoodsItem = default(global::ProtoGoodsCommon.GoodsLiteItem);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"resetGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsLiteItem resetGoodsItem
		{
			get { return _resetGoodsItem; }
			set { _resetGoodsItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
