/*
 * Notification body with a childName, a level and a roleId, serialized by protobuf-net as tags 1,
 * 2 and 3; unlike the other messages in this group, it carries no id string.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1935_ChildLevelNotifyMessage")]
	public class C1935_ChildLevelNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1935_ChildLevelNotifyMessage() {}

		private string _childName = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"childName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string childName
		{
			get { return _childName; }
			set { _childName = value; }
		}

		private int _level;
		/// <summary>
		/// level uses key 0x10; level 25 is sent as 0x10 0x19, and level 0 is omitted and read back
		/// as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _roleId;
		/// <summary>
		/// roleId is an int under key 0x18 (tag 3, varint), encoded the same way as level.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
