/*
 * Large response message with 25 fields: two repeated lists (GuildFunctionItem in field 8,
 * GuildMembersItem in field 15) plus scalar strings, ints and one bool. The lists are filled in
 * place on decode and never null. Strings start as "" and ints as 0, and any scalar equal to its
 * default is not written. A sparse response therefore encodes small and decodes back to those
 * defaults. Unknown fields are kept in extensionObject.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1700_GuildDetailRespMessage")]
	public class C1700_GuildDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C1700_GuildDetailRespMessage() {}

		/// <summary>
		/// Only true is written for field 1. A message without it reads as false.
		/// </summary>
		private bool _autoJoin;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"autoJoin", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool autoJoin
		{
			get { return _autoJoin; }
			set { _autoJoin = value; }
		}

		private int _battleScore;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}

		/// <summary>
		/// buildDetail is a string and not an int, so it is length-prefixed on the wire and skipped
		/// when "".
		/// </summary>
		private string _buildDetail = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buildDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string buildDetail
		{
			get { return _buildDetail; }
			set { _buildDetail = value; }
		}

		private int _campId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"campId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int campId
		{
			get { return _campId; }
			set { _campId = value; }
		}

		/// <summary>
		/// Initialised to "" so an absent chairmanName never surfaces as null.
		/// </summary>
		private string _chairmanName = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"chairmanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string chairmanName
		{
			get { return _chairmanName; }
			set { _chairmanName = value; }
		}

		/// <summary>
		/// Plain varint. curPeople and maxPeople are separate fields, and this class does not
		/// compare them.
		/// </summary>
		private int _curPeople;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"curPeople", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curPeople
		{
			get { return _curPeople; }
			set { _curPeople = value; }
		}

		private string _detail = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string detail
		{
			get { return _detail; }
			set { _detail = value; }
		}

		/// <summary>
		/// Each GuildFunctionItem is written as its own length-prefixed entry under field 8.
		/// Decoding appends to this same list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuild.GuildFunctionItem> _functionItems = new global::System.Collections.Generic.List<global::ProtoGuild.GuildFunctionItem>();
		[global::ProtoBuf.ProtoMember(8, Name=@"functionItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuild.GuildFunctionItem> functionItems
		{
			get { return _functionItems; }
		}

		/// <summary>
		/// funds is a 32-bit int varint. A negative value is sign-extended and takes ten bytes.
		/// </summary>
		private int _funds;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"funds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int funds
		{
			get { return _funds; }
			set { _funds = value; }
		}

		private string _guildAllyName = string.Empty;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"guildAllyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildAllyName
		{
			get { return _guildAllyName; }
			set { _guildAllyName = value; }
		}

		private string _guildWarName = string.Empty;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"guildWarName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildWarName
		{
			get { return _guildWarName; }
			set { _guildWarName = value; }
		}

		/// <summary>
		/// iconId is a string, not an int, so an empty iconId is skipped and reads back as "".
		/// </summary>
		private string _iconId = string.Empty;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}

		/// <summary>
		/// The id is carried as a string in field 13. An empty id is not written, so a missing id
		/// and "" look the same.
		/// </summary>
		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// Repeated GuildMembersItem under field 15. The list is never null, and it stays empty
		/// when no members are sent.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuild.GuildMembersItem> _items = new global::System.Collections.Generic.List<global::ProtoGuild.GuildMembersItem>();
		[global::ProtoBuf.ProtoMember(15, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuild.GuildMembersItem> items
		{
			get { return _items; }
		}

		/// <summary>
		/// From field 16 onward each tag needs two bytes; for example, (16 &lt;&lt; 3) | 0 = 128
		/// encodes as 0x80 0x01.
		/// </summary>
		private int _joinInterval;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"joinInterval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int joinInterval
		{
			get { return _joinInterval; }
			set { _joinInterval = value; }
		}

		private int _level;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _maxPeople;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"maxPeople", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxPeople
		{
			get { return _maxPeople; }
			set { _maxPeople = value; }
		}

		/// <summary>
		/// money and moneyType are separate varints in fields 19 and 20. Either one is omitted when
		/// 0.
		/// </summary>
		private int _money;
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int money
		{
			get { return _money; }
			set { _money = value; }
		}

		private int _moneyType;
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"moneyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int moneyType
		{
			get { return _moneyType; }
			set { _moneyType = value; }
		}

		/// <summary>
		/// myPositionId is a plain varint in field 21, skipped when 0.
		/// </summary>
		private int _myPositionId;
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"myPositionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int myPositionId
		{
			get { return _myPositionId; }
			set { _myPositionId = value; }
		}

		/// <summary>
		/// Field 22 string, initialised to "", so an absent name reads back empty.
		/// </summary>
		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// The field keeps its lowercase name officeslv in the ProtoMember Name as well. The field
		/// number, 23, is what goes on the wire.
		/// </summary>
		private int _officeslv;
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"officeslv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int officeslv
		{
			get { return _officeslv; }
			set { _officeslv = value; }
		}

		/// <summary>
		/// A 32-bit int, so values above 2147483647 cannot be stored. 0 is not written.
		/// </summary>
		private int _qqGroup;
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"qqGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int qqGroup
		{
			get { return _qqGroup; }
			set { _qqGroup = value; }
		}

		/// <summary>
		/// shopId is the highest field number in this message, 25. It takes a two-byte tag and is
		/// skipped when 0.
		/// </summary>
		private int _shopId;
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shopId
		{
			get { return _shopId; }
			set { _shopId = value; }
		}

		/// <summary>
		/// Unknown-field store. Fields that a newer encoder sends beyond number 25 land here and
		/// are written back out.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
