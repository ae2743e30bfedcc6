/*
 * Holds one message of eight fields under protobuf tags 1 to 8: the strings desc and roleName and
 * six ints. The role fields repeat the shape used in GuildMembersItem, but their tag numbers
 * differ, roleId being 5 here and 7 there, so the two types are not interchangeable on the wire.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildMessagePanelItem")]
	public class GuildMessagePanelItem : global::ProtoBuf.IExtensible
	{
		public GuildMessagePanelItem() {}

		/// <summary>
		/// desc starts empty and, like every string here, is sent as length-prefixed UTF-8 only
		/// when it differs from the empty default.
		/// </summary>
		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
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
		/// roleBattleScore uses varint encoding; a score of 0 is left off the wire and a reader
		/// gets 0 back from the backing field's initial value.
		/// </summary>
		private int _roleBattleScore;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleBattleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleBattleScore
		{
			get { return _roleBattleScore; }
			set { _roleBattleScore = value; }
		}

		private int _roleCareer;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleCareer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleCareer
		{
			get { return _roleCareer; }
			set { _roleCareer = value; }
		}

		private int _roleId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private int _roleLevel;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleLevel
		{
			get { return _roleLevel; }
			set { _roleLevel = value; }
		}

		private string _roleName = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		/// <summary>
		/// type is a plain int; nothing in this class limits which values it may take, so any
		/// number read in is kept as it is.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// Lets protobuf-net attach fields it cannot map; the reference stays null until a caller
		/// asks with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
