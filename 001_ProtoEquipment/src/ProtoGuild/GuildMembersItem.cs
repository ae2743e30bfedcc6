/*
 * Carries eleven fields as one protobuf message under tags 1 to 11: nine ints, the bool online and
 * the string roleName. Each property is a plain field store with no validation, and the object
 * holds no references to other messages, so one instance maps to one encoded message.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildMembersItem")]
	public class GuildMembersItem : global::ProtoBuf.IExtensible
	{
		public GuildMembersItem() {}

		/// <summary>
		/// battleScore is written as a varint, so for example 5000 takes two bytes after the tag,
		/// and a negative score would take ten.
		/// </summary>
		private int _battleScore;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}

		private int _headIcon;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"headIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headIcon
		{
			get { return _headIcon; }
			set { _headIcon = value; }
		}

		/// <summary>
		/// offlineMinute and online are kept independently; nothing here clears offlineMinute when
		/// online is true, so readers decide which one applies.
		/// </summary>
		private int _offlineMinute;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"offlineMinute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int offlineMinute
		{
			get { return _offlineMinute; }
			set { _offlineMinute = value; }
		}

		private bool _online;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"online", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool online
		{
			get { return _online; }
			set { _online = value; }
		}

		/// <summary>
		/// positionId is stored as a bare number; any link to a position record is made outside
		/// this class.
		/// </summary>
		private int _positionId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"positionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int positionId
		{
			get { return _positionId; }
			set { _positionId = value; }
		}

		private int _roleCareer;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"roleCareer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleCareer
		{
			get { return _roleCareer; }
			set { _roleCareer = value; }
		}

		/// <summary>
		/// roleId is a 32-bit int, so ids above 2147483647 cannot be held here; as a varint, 0 is
		/// dropped from the wire and a missing roleId reads as 0.
		/// </summary>
		private int _roleId;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private int _roleLevel;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleLevel
		{
			get { return _roleLevel; }
			set { _roleLevel = value; }
		}

		private string _roleName = string.Empty;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		/// <summary>
		/// todayDevote and totalDevote are separate fields; no code here adds one into the other or
		/// checks that today's value stays within the total.
		/// </summary>
		private int _todayDevote;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"todayDevote", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int todayDevote
		{
			get { return _todayDevote; }
			set { _todayDevote = value; }
		}

		private int _totalDevote;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"totalDevote", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int totalDevote
		{
			get { return _totalDevote; }
			set { _totalDevote = value; }
		}

		/// <summary>
		/// Stores unknown fields from a newer peer so that reserializing this object keeps them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
