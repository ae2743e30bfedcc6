/*
 * Defines a protobuf-net message whose one field, roleIds, is a single optional string at tag 1
 * rather than a list.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1203_FriendAddReqMessage")]
	public class C1203_FriendAddReqMessage : global::ProtoBuf.IExtensible
	{
		public C1203_FriendAddReqMessage() {}

		private string _roleIds = string.Empty;
		/// <summary>
		/// This class neither parses nor checks the text; it is carried as one length-prefixed
		/// value and left off the wire while empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleIds
		{
			get { return _roleIds; }
			set { _roleIds = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
