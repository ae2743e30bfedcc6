/*
 * Holds one friend-zone message as a protobuf-net message with seven optional fields under tags 1
 * to 7. It carries the writer (headIcon, roleCareer, roleId, roleName), the text in info, a
 * timestamp and a type code, plus a store for undeclared tags.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendZoneMessageItem")]
	public class FriendZoneMessageItem : global::ProtoBuf.IExtensible
	{
		public FriendZoneMessageItem() {}

		/// <summary>
		/// headIcon is tag 1 here but tag 7 in FriendZoneCharmRankItem. Tags are numbered per
		/// message, so bytes of one type cannot be decoded as the other.
		/// </summary>
		private int _headIcon;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"headIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headIcon
		{
			get { return _headIcon; }
			set { _headIcon = value; }
		}

		/// <summary>
		/// A string field is written as length-delimited UTF-8 under its tag. An empty info equals
		/// the DefaultValue and is skipped.
		/// </summary>
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private int _roleCareer;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleCareer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleCareer
		{
			get { return _roleCareer; }
			set { _roleCareer = value; }
		}

		private string _roleId = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private string _roleName = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		private int _timestamp;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int timestamp
		{
			get { return _timestamp; }
			set { _timestamp = value; }
		}

		/// <summary>
		/// A type of 0 is omitted on write, and it is also the value a reader sees when tag 7 is
		/// absent.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// Store for tags this class lacks, created on demand.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
