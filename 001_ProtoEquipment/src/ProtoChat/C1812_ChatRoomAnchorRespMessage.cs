/*
 * Protobuf-net message whose only field is a repeated list of ChatAnchorItem entries under tag 1.
 */
namespace ProtoChat
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1812_ChatRoomAnchorRespMessage")]
	public class C1812_ChatRoomAnchorRespMessage : global::ProtoBuf.IExtensible
	{
		public C1812_ChatRoomAnchorRespMessage() {}

		/// <summary>
		/// Readonly and filled in place: deserializing adds each incoming tag-1 entry to this list
		/// in order, and no entries means an empty list rather than null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoChat.ChatAnchorItem> _anchors = new global::System.Collections.Generic.List<global::ProtoChat.ChatAnchorItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"anchors", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoChat.ChatAnchorItem> anchors
		{
			get { return _anchors; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
