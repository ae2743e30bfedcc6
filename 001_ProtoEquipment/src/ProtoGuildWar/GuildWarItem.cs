/*
 * One row of the guild war panel list: a guild's camp id, string guild id and name, a round number
 * and two flags, gamble and fighting, in fields 1 to 6. The panel response holds these rows in its
 * guildWarItems list, adding one as each of its field-2 records is read.
 */
namespace ProtoGuildWar
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildWarItem")]
	public class GuildWarItem : global::ProtoBuf.IExtensible
	{
		public GuildWarItem() {}

		private int _campId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"campId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int campId
		{
			get { return _campId; }
			set { _campId = value; }
		}

		/// <summary>
		/// gamble and fighting are bools sent as varint 1 only when true; false is the default and
		/// leaves no bytes.
		/// </summary>
		private bool _gamble;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gamble", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool gamble
		{
			get { return _gamble; }
			set { _gamble = value; }
		}

		/// <summary>
		/// guildId is a string here, length-delimited under tag 0x1A, and starts empty to match
		/// DefaultValue("").
		/// </summary>
		private string _guildId = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guildId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildId
		{
			get { return _guildId; }
			set { _guildId = value; }
		}

		private string _guildName = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildName
		{
			get { return _guildName; }
			set { _guildName = value; }
		}

		/// <summary>
		/// Example: rounds = 2 encodes as 0x28 0x02 (field 5, varint); rounds = 0 is skipped.
		/// </summary>
		private int _rounds;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rounds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rounds
		{
			get { return _rounds; }
			set { _rounds = value; }
		}

		private bool _fighting;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fighting", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool fighting
		{
			get { return _fighting; }
			set { _fighting = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
