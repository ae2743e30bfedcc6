/*
 * Request carrying only a ChatRouteLinkItem under tag 1, the same item type that sits at tag 4 of
 * the chat send request and the notify message.
 */
namespace ProtoChat
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1803_ChatClickLinkReqMessage")]
	public class C1803_ChatClickLinkReqMessage : global::ProtoBuf.IExtensible
	{
		public C1803_ChatClickLinkReqMessage() {}

		/// <summary>
		/// Null until set, in which case the body is empty; otherwise it follows key byte 0x0A.
		/// </summary>
		private global::ProtoChat.ChatRouteLinkItem _linkItem = default(global::ProtoChat.ChatRouteLinkItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"linkItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoChat.ChatRouteLinkItem linkItem
		{
			get { return _linkItem; }
			set { _linkItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
