/*
 * Carries nine optional protobuf fields, numbered 1 to 9 in alphabetical order of their names:
 * four integers (battleScore, curPeople, level, maxPeople) and five strings (chairmanName, iconId,
 * info, name, qqGroup). Every field is omitted when it equals its default, so a response with only
 * name set is just its 0x42 key, a length byte and the text.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1723_GuildDetailRespMessage")]
	public class C1723_GuildDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C1723_GuildDetailRespMessage() {}

		private int _battleScore;
		/// <summary>
		/// battleScore is a 32-bit int, so values above 2,147,483,647 cannot be held; it goes on
		/// the wire as a plain varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}

		private string _chairmanName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chairmanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string chairmanName
		{
			get { return _chairmanName; }
			set { _chairmanName = value; }
		}

		private int _curPeople;
		/// <summary>
		/// curPeople and maxPeople are independent, and nothing here requires curPeople to stay at
		/// or below maxPeople.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curPeople", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curPeople
		{
			get { return _curPeople; }
			set { _curPeople = value; }
		}

		private string _iconId = string.Empty;
		/// <summary>
		/// iconId is a string field, not an int, and is sent length-prefixed under key 0x22 when it
		/// is non-empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}

		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private int _level;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _maxPeople;
		/// <summary>
		/// With curPeople 18 and maxPeople 20, both fields are written, as 0x18 0x12 and 0x38 0x14.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"maxPeople", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxPeople
		{
			get { return _maxPeople; }
			set { _maxPeople = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private string _qqGroup = string.Empty;
		/// <summary>
		/// qqGroup is the last field, number 9, under key 0x4A; an empty value is not sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"qqGroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string qqGroup
		{
			get { return _qqGroup; }
			set { _qqGroup = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
