/*
 * Adds a roleName at field 4 to the guild result shape. Fields 1 to 3 match
 * GuildAltarGuildResultItem in number and type. A GuildAltarGuildResultItem payload therefore
 * decodes into this type with roleName left empty.
 */
namespace ProtoGuildAltar
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildAltarRoleResultItem")]
	public class GuildAltarRoleResultItem : global::ProtoBuf.IExtensible
	{
		public GuildAltarRoleResultItem() {}

		/// <summary>
		/// A zero damage equals the DefaultValue and is not sent. A negative damage would cost ten
		/// bytes as a TwosComplement varint.
		/// </summary>
		private int _damage;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int damage
		{
			get { return _damage; }
			set { _damage = value; }
		}

		private string _guildName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildName
		{
			get { return _guildName; }
			set { _guildName = value; }
		}

		private int _killNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"killNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int killNum
		{
			get { return _killNum; }
			set { _killNum = value; }
		}

		/// <summary>
		/// Field 4 has no counterpart in GuildAltarGuildResultItem. If a role row is read as that
		/// type, this value goes into its extension object instead of a member.
		/// </summary>
		private string _roleName = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
