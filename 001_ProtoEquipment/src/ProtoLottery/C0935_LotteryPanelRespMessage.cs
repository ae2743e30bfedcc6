/*
 * Holds the lottery panel state: cost goods, daily free counters, a goods pool, the player's rank
 * and score, reward display data, a time text, a winner list and draw options. Scalars default to
 * zero, false or an empty string and are left off the wire at those values. Nested items default
 * to null, and the four lists are read-only collections that are filled in place.
 */
namespace ProtoLottery
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0935_LotteryPanelRespMessage")]
	public class C0935_LotteryPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0935_LotteryPanelRespMessage() {}

		/// <summary>
		/// Field 1; it reads as null when the sender omits it, so readers must check before using
		/// it.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsLiteItem _consumeGoods = default(global::ProtoGoodsCommon.GoodsLiteItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"consumeGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsLiteItem consumeGoods
		{
			get { return _consumeGoods; }
			set { _consumeGoods = value; }
		}

		/// <summary>
		/// dayFreeMaxTimes and dayFreeTimes are separate varints, and both decode to 0 when absent.
		/// Nothing here keeps one at or below the other.
		/// </summary>
		private int _dayFreeMaxTimes;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dayFreeMaxTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dayFreeMaxTimes
		{
			get { return _dayFreeMaxTimes; }
			set { _dayFreeMaxTimes = value; }
		}

		private int _dayFreeTimes;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dayFreeTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dayFreeTimes
		{
			get { return _dayFreeTimes; }
			set { _dayFreeTimes = value; }
		}

		/// <summary>
		/// Field 4, a repeated int list. Entries keep the order in which they were received, so any
		/// index into it depends on that order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _goodsPool = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(4, Name=@"goodsPool", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> goodsPool
		{
			get { return _goodsPool; }
		}

		private int _lotteryId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lotteryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lotteryId
		{
			get { return _lotteryId; }
			set { _lotteryId = value; }
		}

		/// <summary>
		/// myRank and myScore are plain varints without zigzag encoding, so a negative value takes
		/// ten bytes on the wire.
		/// </summary>
		private int _myRank;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"myRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int myRank
		{
			get { return _myRank; }
			set { _myRank = value; }
		}

		private int _myScore;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"myScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int myScore
		{
			get { return _myScore; }
			set { _myScore = value; }
		}

		/// <summary>
		/// Empty is the default, so an empty rewardName is not written, and a missing one reads
		/// back as an empty string rather than null.
		/// </summary>
		private string _rewardName = string.Empty;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rewardName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string rewardName
		{
			get { return _rewardName; }
			set { _rewardName = value; }
		}

		/// <summary>
		/// Nested ShapeItem; it is null when absent.
		/// </summary>
		private global::ProtoCommon.ShapeItem _rewardShape = default(global::ProtoCommon.ShapeItem);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"rewardShape", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.ShapeItem rewardShape
		{
			get { return _rewardShape; }
			set { _rewardShape = value; }
		}

		/// <summary>
		/// false is the default and is not sent, so a reader cannot tell an explicit false from a
		/// missing field.
		/// </summary>
		private bool _supportRank;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"supportRank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool supportRank
		{
			get { return _supportRank; }
			set { _supportRank = value; }
		}

		private string _timeStr = string.Empty;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"timeStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string timeStr
		{
			get { return _timeStr; }
			set { _timeStr = value; }
		}

		/// <summary>
		/// Field 12, repeated strings kept in the order received.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _winList = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(12, Name=@"winList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> winList
		{
			get { return _winList; }
		}

		/// <summary>
		/// Field 13, one LotteryOptionItem per entry. Each entry carries its own times, token and
		/// useGoods values.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoLottery.LotteryOptionItem> _optionList = new global::System.Collections.Generic.List<global::ProtoLottery.LotteryOptionItem>();
		[global::ProtoBuf.ProtoMember(13, Name=@"optionList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoLottery.LotteryOptionItem> optionList
		{
			get { return _optionList; }
		}

		/// <summary>
		/// Keeps fields this contract does not declare; it is created only when asked for with
		/// createIfMissing.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
