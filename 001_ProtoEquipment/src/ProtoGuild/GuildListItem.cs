/*
 * Describes one entry as a protobuf message of fourteen fields: strings for names, id and condStr,
 * ints for counts, level, power, camp and type, and the bools isally and iswar. Tags run from 1 to
 * 14 in the alphabetical order of the names, so a field added later takes an unused tag, such as
 * 15, wherever it sits in the class.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildListItem")]
	public class GuildListItem : global::ProtoBuf.IExtensible
	{
		public GuildListItem() {}

		private string _alliancename = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"alliancename", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string alliancename
		{
			get { return _alliancename; }
			set { _alliancename = value; }
		}

		private int _campId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"campId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int campId
		{
			get { return _campId; }
			set { _campId = value; }
		}

		private string _condStr = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"condStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string condStr
		{
			get { return _condStr; }
			set { _condStr = value; }
		}

		/// <summary>
		/// curPeople and maxPeople are separate fields with no check that one stays at or below the
		/// other; the values are stored exactly as set or read.
		/// </summary>
		private int _curPeople;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"curPeople", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curPeople
		{
			get { return _curPeople; }
			set { _curPeople = value; }
		}

		/// <summary>
		/// Unlike the int ids in the other item types shown here, id is a string field, so it is
		/// written length-prefixed and an empty id is left off the wire.
		/// </summary>
		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// index is an int like the others: 0 is not sent, so an entry at index 0 arrives as an
		/// absent field and reads back as 0.
		/// </summary>
		private int _index;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}

		/// <summary>
		/// Both bools default to false and are sent only when true, each as a one-byte varint after
		/// its tag.
		/// </summary>
		private bool _isally;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"isally", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool isally
		{
			get { return _isally; }
			set { _isally = value; }
		}

		private bool _iswar;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iswar", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool iswar
		{
			get { return _iswar; }
			set { _iswar = value; }
		}

		private int _level;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _maxPeople;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"maxPeople", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxPeople
		{
			get { return _maxPeople; }
			set { _maxPeople = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// power is encoded as a varint, so a value such as 300 takes two bytes after the tag while
		/// anything from 1 to 127 takes one.
		/// </summary>
		private int _power;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int power
		{
			get { return _power; }
			set { _power = value; }
		}

		private string _presidentName = string.Empty;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"presidentName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string presidentName
		{
			get { return _presidentName; }
			set { _presidentName = value; }
		}

		private int _type;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// Holds any fields this class does not map, created lazily only when protobuf-net passes
		/// createIfMissing as true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
