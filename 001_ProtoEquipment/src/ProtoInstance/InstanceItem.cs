/*
 * Full description of one instance as a flat protobuf contract of 20 fields: two reward lists, a
 * nested BossProgressItem, several flags, integer counts and limits, and display text. Field
 * numbers follow the alphabetical order of the member names, and it is the number, not the
 * position in the class, that ties a value to the wire, so renumbering a member breaks reading of
 * existing payloads. Unknown fields are kept in the extension object.
 */
namespace ProtoInstance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InstanceItem")]
	public class InstanceItem : global::ProtoBuf.IExtensible
	{
		public InstanceItem() {}

		/// <summary>
		/// allDropReward and rewardItems (field 19) are separate lists of the same GoodsBaseItem
		/// type; both are getter-only and filled by appending during decoding, and nothing stops
		/// the same goods appearing in each.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _allDropReward = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"allDropReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> allDropReward
		{
			get { return _allDropReward; }
		}

		/// <summary>
		/// Starts null and stays null when field 2 is missing; readers check before use.
		/// </summary>
		private global::ProtoInstance.BossProgressItem _bossProgress = default(global::ProtoInstance.BossProgressItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bossProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoInstance.BossProgressItem bossProgress
		{
			get { return _bossProgress; }
			set { _bossProgress = value; }
		}

		/// <summary>
		/// canInner, closed, flag and redDot all default to false and are only written when true,
		/// so a payload lacking them reads as all false.
		/// </summary>
		private bool _canInner;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"canInner", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool canInner
		{
			get { return _canInner; }
			set { _canInner = value; }
		}

		private bool _closed;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"closed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool closed
		{
			get { return _closed; }
			set { _closed = value; }
		}

		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		/// <summary>
		/// Plain int with default 0; a difficulty of 0 is omitted on the wire and cannot be told
		/// apart from an unset one.
		/// </summary>
		private int _difficulty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int difficulty
		{
			get { return _difficulty; }
			set { _difficulty = value; }
		}

		private bool _flag;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool flag
		{
			get { return _flag; }
			set { _flag = value; }
		}

		private int _iconId;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}

		private int _instanceId;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"instanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int instanceId
		{
			get { return _instanceId; }
			set { _instanceId = value; }
		}

		private int _instanceType;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"instanceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int instanceType
		{
			get { return _instanceType; }
			set { _instanceType = value; }
		}

		/// <summary>
		/// levelLimit is only carried here; no comparison against any level happens in this class.
		/// </summary>
		private int _levelLimit;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"levelLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int levelLimit
		{
			get { return _levelLimit; }
			set { _levelLimit = value; }
		}

		/// <summary>
		/// maxPassTimes and passTimes (field 17) are independent ints; nothing here keeps passTimes
		/// within 0 and maxPassTimes, both are stored as sent.
		/// </summary>
		private int _maxPassTimes;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"maxPassTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxPassTimes
		{
			get { return _maxPassTimes; }
			set { _maxPassTimes = value; }
		}

		/// <summary>
		/// maxPlayerNum and minPlayerNum are stored as sent; the class does not enforce minimum at
		/// or below maximum, and 0 in either means the field was sent as 0 or not at all.
		/// </summary>
		private int _maxPlayerNum;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"maxPlayerNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxPlayerNum
		{
			get { return _maxPlayerNum; }
			set { _maxPlayerNum = value; }
		}

		private int _minPlayerNum;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"minPlayerNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int minPlayerNum
		{
			get { return _minPlayerNum; }
			set { _minPlayerNum = value; }
		}

		/// <summary>
		/// name, desc, openInfo and time are strings that start empty, so none is null after
		/// construction or after decoding a payload that omits them.
		/// </summary>
		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private string _openInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"openInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string openInfo
		{
			get { return _openInfo; }
			set { _openInfo = value; }
		}

		private int _passTimes;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"passTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int passTimes
		{
			get { return _passTimes; }
			set { _passTimes = value; }
		}

		private bool _redDot;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"redDot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool redDot
		{
			get { return _redDot; }
			set { _redDot = value; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _rewardItems = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(19, Name=@"rewardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> rewardItems
		{
			get { return _rewardItems; }
		}

		/// <summary>
		/// time is a string here, unlike the integer time in
		/// C0676_InstancePersonaliseNotifyMessage; its text is whatever the sender put in, and
		/// nothing here parses it.
		/// </summary>
		private string _time = string.Empty;
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string time
		{
			get { return _time; }
			set { _time = value; }
		}

		/// <summary>
		/// Holds fields read from a payload that this class does not declare, so re-serializing the
		/// object writes them back instead of dropping them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
