/*
 * Notification pairing a nested FriendRelationItem (tag 1) with a string roleId (tag 2);
 * protobuf-net writes the nested item as a length-prefixed sub-message.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1219_FriendRelationNotifyMessage")]
	public class C1219_FriendRelationNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1219_FriendRelationNotifyMessage() {}

		/// <summary>
		/// Starts as null because the default of a class is null; it is only populated when the
		/// caller assigns it or tag 1 is read, so consumers should test for null before touching
		/// its items.
		/// </summary>
		private global::ProtoFriend.FriendRelationItem _item = default(global::ProtoFriend.FriendRelationItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoFriend.FriendRelationItem item
		{
			get { return _item; }
			set { _item = value; }
		}

		private string _roleId = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
