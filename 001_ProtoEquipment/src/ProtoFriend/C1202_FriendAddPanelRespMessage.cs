/*
 * Defines a protobuf-net message holding one repeated list of FriendAddPanelItem entries at tag 1
 * and nothing else.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1202_FriendAddPanelRespMessage")]
	public class C1202_FriendAddPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1202_FriendAddPanelRespMessage() {}

		/// <summary>
		/// Has no setter, so callers fill the existing list; a message with no elements writes no
		/// tag 1 bytes at all.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoFriend.FriendAddPanelItem> _items = new global::System.Collections.Generic.List<global::ProtoFriend.FriendAddPanelItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFriend.FriendAddPanelItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
