/*
 * Defines a protobuf-net message with one repeated field: a list of FriendBaseItem entries at tag
 * 1.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1207_FriendBlockPanelRespMessage")]
	public class C1207_FriendBlockPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1207_FriendBlockPanelRespMessage() {}

		/// <summary>
		/// Readonly and created with the instance, so it is never null; each element is written as
		/// a separate length-prefixed embedded message under tag 1.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoFriend.FriendBaseItem> _items = new global::System.Collections.Generic.List<global::ProtoFriend.FriendBaseItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFriend.FriendBaseItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
