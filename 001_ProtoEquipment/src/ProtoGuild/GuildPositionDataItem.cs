/*
 * Holds one message of thirteen fields, eleven bools plus the int id and the string name, under
 * protobuf tags 1 to 13. Each bool is an independent flag with no rule tying it to the others, and
 * each setter stores its value with no check. Because false equals every bool's DefaultValue, an
 * instance with only id and name set encodes to just those two fields.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildPositionDataItem")]
	public class GuildPositionDataItem : global::ProtoBuf.IExtensible
	{
		public GuildPositionDataItem() {}

		/// <summary>
		/// A true flag costs two bytes on the wire, one for the tag key and one for the value, so
		/// setting all eleven flags adds twenty-two bytes.
		/// </summary>
		private bool _ally;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ally", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool ally
		{
			get { return _ally; }
			set { _ally = value; }
		}

		private bool _appoint;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"appoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool appoint
		{
			get { return _appoint; }
			set { _appoint = value; }
		}

		/// <summary>
		/// autoJoinSwitch and the other flags read back as false both when sent false and when
		/// absent, so the two cases cannot be told apart.
		/// </summary>
		private bool _autoJoinSwitch;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"autoJoinSwitch", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool autoJoinSwitch
		{
			get { return _autoJoinSwitch; }
			set { _autoJoinSwitch = value; }
		}

		private bool _build;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"build", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool build
		{
			get { return _build; }
			set { _build = value; }
		}

		private bool _cond;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cond", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool cond
		{
			get { return _cond; }
			set { _cond = value; }
		}

		private bool _demise;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"demise", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool demise
		{
			get { return _demise; }
			set { _demise = value; }
		}

		/// <summary>
		/// id is the only number in this message and sits at tag 7 between the flags; a value of 0
		/// is not sent.
		/// </summary>
		private int _id;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private bool _kickedOut;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"kickedOut", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool kickedOut
		{
			get { return _kickedOut; }
			set { _kickedOut = value; }
		}

		/// <summary>
		/// name defaults to string.Empty; the getter returns that rather than null until a caller
		/// assigns something else.
		/// </summary>
		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private bool _recruit;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"recruit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool recruit
		{
			get { return _recruit; }
			set { _recruit = value; }
		}

		private bool _summonMembers;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"summonMembers", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool summonMembers
		{
			get { return _summonMembers; }
			set { _summonMembers = value; }
		}

		/// <summary>
		/// war at tag 12 and worshipTime at tag 13 both fit in a one-byte field key, as do all tags
		/// up to 15.
		/// </summary>
		private bool _war;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"war", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool war
		{
			get { return _war; }
			set { _war = value; }
		}

		private bool _worshipTime;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"worshipTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool worshipTime
		{
			get { return _worshipTime; }
			set { _worshipTime = value; }
		}

		/// <summary>
		/// Keeps any fields with tags outside 1 to 13 read from the wire, so they are written again
		/// on reserialization.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
