/*
 * Response for a guild's gamble panel: the guild's name, icon, level, camp and battle score, the
 * counters curNum, gambleNum and maxNum, and a repeated list of GambleItem entries. protobuf-net
 * maps the ten properties to field numbers 1 to 10; ints are varints and strings are
 * length-delimited. Any value equal to its declared default is not written. Unknown fields read
 * from the wire are kept in extensionObject and written back out.
 */
namespace ProtoGuildWar
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0781_GuildWarGamblePanelRespMessage")]
	public class C0781_GuildWarGamblePanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0781_GuildWarGamblePanelRespMessage() {}

		private int _battleScore;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}

		private int _campId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"campId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int campId
		{
			get { return _campId; }
			set { _campId = value; }
		}

		private int _curNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curNum
		{
			get { return _curNum; }
			set { _curNum = value; }
		}

		/// <summary>
		/// Getter-only and readonly, so the deserializer fills this same list with one GambleItem
		/// per field-4 record, in wire order; a message with no such records leaves it empty, never
		/// null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuildWar.GambleItem> _gambleItems = new global::System.Collections.Generic.List<global::ProtoGuildWar.GambleItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"gambleItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuildWar.GambleItem> gambleItems
		{
			get { return _gambleItems; }
		}

		private int _gambleNum;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gambleNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gambleNum
		{
			get { return _gambleNum; }
			set { _gambleNum = value; }
		}

		/// <summary>
		/// guildId here is a varint int, so it must fit in 32 bits; under TwosComplement a negative
		/// id costs ten bytes on the wire.
		/// </summary>
		private int _guildId;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"guildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int guildId
		{
			get { return _guildId; }
			set { _guildId = value; }
		}

		private int _guildLevel;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"guildLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int guildLevel
		{
			get { return _guildLevel; }
			set { _guildLevel = value; }
		}

		/// <summary>
		/// The empty-string initializers on guildName and iconId match DefaultValue(""), so a blank
		/// name or icon is omitted and decodes as empty.
		/// </summary>
		private string _guildName = string.Empty;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildName
		{
			get { return _guildName; }
			set { _guildName = value; }
		}

		private string _iconId = string.Empty;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}

		/// <summary>
		/// Example: maxNum = 5 is written as tag 0x50 (field 10, varint) and then 0x05; maxNum = 0
		/// writes nothing.
		/// </summary>
		private int _maxNum;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxNum
		{
			get { return _maxNum; }
			set { _maxNum = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
