/*
 * Request with a string roleId (tag 1) and an integer level (tag 2), both optional and encoded by
 * protobuf-net.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1217_FriendAttributeReqMessage")]
	public class C1217_FriendAttributeReqMessage : global::ProtoBuf.IExtensible
	{
		public C1217_FriendAttributeReqMessage() {}

		/// <summary>
		/// Here roleId is a string with DataFormat.Default, written as length-prefixed UTF-8,
		/// whereas several other messages in this namespace hold roleId as an int; values must be
		/// converted to text when building this request.
		/// </summary>
		private string _roleId = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private int _level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
