/*
 * A protobuf-net message with two optional strings, content at tag 1 and title at tag 2, and no
 * behaviour of its own.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0006_PopupNotifyMessage")]
	public class C0006_PopupNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0006_PopupNotifyMessage() {}

		private string _content = string.Empty;
		/// <summary>
		/// Strings use length-delimited wire type 2. A content of "Hi" encodes as 0x0A, then the
		/// length 0x02, then the two UTF-8 bytes; an empty content is skipped.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}

		private string _title = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
