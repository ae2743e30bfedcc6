/*
 * Notification payload of four integers and one string, tagged 1 to 5 in declaration order, which
 * protobuf-net fills by tag number rather than by property order. Each member is optional on the
 * wire, and anything missing keeps its field initializer: 0 for the integers and string.Empty for
 * roleName.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1213_FriendValueChangeNotifyMessage")]
	public class C1213_FriendValueChangeNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1213_FriendValueChangeNotifyMessage() {}

		private int _maxRelation;
		/// <summary>
		/// TwosComplement encodes the int as a plain varint, so small non-negative values like 5
		/// take one byte while any negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"maxRelation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxRelation
		{
			get { return _maxRelation; }
			set { _maxRelation = value; }
		}

		private int _newLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"newLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int newLevel
		{
			get { return _newLevel; }
			set { _newLevel = value; }
		}

		private int _newValue;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"newValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int newValue
		{
			get { return _newValue; }
			set { _newValue = value; }
		}

		private int _roleId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		/// <summary>
		/// Starting at string.Empty rather than null means a message with no tag 5 still yields a
		/// non-null roleName.
		/// </summary>
		private string _roleName = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
