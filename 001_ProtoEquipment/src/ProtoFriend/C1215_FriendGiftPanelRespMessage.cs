/*
 * Response carrying a repeated list of FriendGiftItem entries under tag 1, filled by protobuf-net.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1215_FriendGiftPanelRespMessage")]
	public class C1215_FriendGiftPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1215_FriendGiftPanelRespMessage() {}

		/// <summary>
		/// The list is readonly and exposed without a setter, so callers add to it and protobuf-net
		/// appends each decoded element to this same instance; an empty list writes nothing and
		/// reads back empty, never null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoFriend.FriendGiftItem> _gifts = new global::System.Collections.Generic.List<global::ProtoFriend.FriendGiftItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFriend.FriendGiftItem> gifts
		{
			get { return _gifts; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
