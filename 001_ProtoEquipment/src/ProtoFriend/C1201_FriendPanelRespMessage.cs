/*
 * Defines a protobuf-net message made of two separate repeated lists: FriendPanelItem entries at
 * tag 1 and FriendRelationTypeItem entries at tag 2, each element encoded as an embedded message.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1201_FriendPanelRespMessage")]
	public class C1201_FriendPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1201_FriendPanelRespMessage() {}

		/// <summary>
		/// The two lists are filled separately on read. Nothing in this class links an entry in one
		/// list to an entry in the other, or keeps their counts equal.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoFriend.FriendPanelItem> _items = new global::System.Collections.Generic.List<global::ProtoFriend.FriendPanelItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFriend.FriendPanelItem> items
		{
			get { return _items; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoFriend.FriendRelationTypeItem> _typeItems = new global::System.Collections.Generic.List<global::ProtoFriend.FriendRelationTypeItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"typeItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFriend.FriendRelationTypeItem> typeItems
		{
			get { return _typeItems; }
		}

		/// <summary>
		/// Holds fields with unknown tags, so a read-then-write round trip does not drop them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
