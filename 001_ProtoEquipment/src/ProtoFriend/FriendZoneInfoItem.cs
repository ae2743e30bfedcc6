/*
 * Describes a friend-zone view of one role as a protobuf-net message: a repeated list of
 * FriendGiftItem entries under tag 1, then level, roleId and roleName under tags 2 to 4.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendZoneInfoItem")]
	public class FriendZoneInfoItem : global::ProtoBuf.IExtensible
	{
		public FriendZoneInfoItem() {}

		/// <summary>
		/// The list is readonly and has no setter, so decoding appends each tag 1 entry to this
		/// same instance and callers fill it with Add. An empty list writes nothing and reads back
		/// as empty rather than null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoFriend.FriendGiftItem> _gifts = new global::System.Collections.Generic.List<global::ProtoFriend.FriendGiftItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFriend.FriendGiftItem> gifts
		{
			get { return _gifts; }
		}

		private int _level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		/// <summary>
		/// Empty string is both the starting value and the DefaultValue, so an unset roleId costs
		/// no bytes on the wire.
		/// </summary>
		private string _roleId = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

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
