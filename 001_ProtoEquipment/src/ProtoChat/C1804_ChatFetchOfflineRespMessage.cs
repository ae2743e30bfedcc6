/*
 * Protobuf-net message with a single repeated field, tag 1, of MsgItem entries, plus an extension
 * store that keeps unknown fields across a read and a rewrite.
 */
namespace ProtoChat
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1804_ChatFetchOfflineRespMessage")]
	public class C1804_ChatFetchOfflineRespMessage : global::ProtoBuf.IExtensible
	{
		public C1804_ChatFetchOfflineRespMessage() {}

		/// <summary>
		/// The list is readonly and created up front, so deserializing appends into it rather than
		/// replacing it; an empty list writes nothing and reads back as empty, never null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoChat.MsgItem> _msgs = new global::System.Collections.Generic.List<global::ProtoChat.MsgItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"msgs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoChat.MsgItem> msgs
		{
			get { return _msgs; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
