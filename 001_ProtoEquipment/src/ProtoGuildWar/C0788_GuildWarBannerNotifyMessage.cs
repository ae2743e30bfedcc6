/*
 * Notification describing one role tied to a guild war banner: its career, guild name, role id,
 * level, name and a type code in fields 1 to 6. Ints are varints and strings are length-delimited,
 * and each member is skipped when it equals its default.
 */
namespace ProtoGuildWar
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0788_GuildWarBannerNotifyMessage")]
	public class C0788_GuildWarBannerNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0788_GuildWarBannerNotifyMessage() {}

		/// <summary>
		/// career 0 is the default and is left off the wire.
		/// </summary>
		private int _career;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int career
		{
			get { return _career; }
			set { _career = value; }
		}

		private string _guildName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildName
		{
			get { return _guildName; }
			set { _guildName = value; }
		}

		/// <summary>
		/// roleId is a string here, written length-delimited under tag 0x1A; the empty default is
		/// not sent.
		/// </summary>
		private string _roleId = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		/// <summary>
		/// Example: roleLevel = 60 encodes as tag 0x20 (field 4, varint) and then 0x3C.
		/// </summary>
		private int _roleLevel;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleLevel
		{
			get { return _roleLevel; }
			set { _roleLevel = value; }
		}

		private string _roleName = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		/// <summary>
		/// type is an unchecked int; any value round-trips, including negatives, but a negative one
		/// costs ten bytes under TwosComplement.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
