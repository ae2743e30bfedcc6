/*
 * Protobuf-net message describing one activity entry. It has thirteen optional fields at tags 1 to
 * 13, numbered in alphabetical order of their names rather than by meaning. Ints are
 * two's-complement varints, strings start empty, redDot is a bool and npcPoint is an embedded
 * PointItem message. Fields that are not sent keep these defaults, and unknown tags are stored in
 * the extension object.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityItem")]
	public class ActivityItem : global::ProtoBuf.IExtensible
	{
		public ActivityItem() {}

		/// <summary>
		/// curJoinTimes here and maxJoinTimes at tag 5 are separate fields that each read 0 when
		/// absent. A "joined of max" display therefore needs both values sent.
		/// </summary>
		private int _curJoinTimes;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curJoinTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curJoinTimes
		{
			get { return _curJoinTimes; }
			set { _curJoinTimes = value; }
		}

		private int _iconId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}

		private int _id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _label;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int label
		{
			get { return _label; }
			set { _label = value; }
		}

		private int _maxJoinTimes;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"maxJoinTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxJoinTimes
		{
			get { return _maxJoinTimes; }
			set { _maxJoinTimes = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// Unlike the scalar fields, this embedded message has no DefaultValue attribute. When tag
		/// 7 is absent the property keeps default(PointItem), so callers should check it before
		/// reading the point.
		/// </summary>
		private global::ProtoCommon.PointItem _npcPoint = default(global::ProtoCommon.PointItem);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"npcPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.PointItem npcPoint
		{
			get { return _npcPoint; }
			set { _npcPoint = value; }
		}

		private int _openLevel;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"openLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int openLevel
		{
			get { return _openLevel; }
			set { _openLevel = value; }
		}

		/// <summary>
		/// param is kept as raw text at tag 9. Any structure inside it is decoded by whoever reads
		/// it, not by this class.
		/// </summary>
		private string _param = string.Empty;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string param
		{
			get { return _param; }
			set { _param = value; }
		}

		private int _reactiveValue;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"reactiveValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int reactiveValue
		{
			get { return _reactiveValue; }
			set { _reactiveValue = value; }
		}

		/// <summary>
		/// A bool goes on the wire as a varint 0 or 1. Because false is the DefaultValue, only true
		/// is written.
		/// </summary>
		private bool _redDot;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"redDot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool redDot
		{
			get { return _redDot; }
			set { _redDot = value; }
		}

		private string _timeDesc = string.Empty;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"timeDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string timeDesc
		{
			get { return _timeDesc; }
			set { _timeDesc = value; }
		}

		/// <summary>
		/// type is a plain int at tag 13, not the ActivityType enum, so values outside that enum
		/// pass through unchanged.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// Tags beyond 13 from the sender are kept here instead of being dropped.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
