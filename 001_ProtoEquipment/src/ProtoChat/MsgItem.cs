/*
 * Protobuf-net item pairing message text at tag 1 with a nested ChatRoleItem sender at tag 2; the
 * offline-fetch response carries a list of these.
 */
namespace ProtoChat
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgItem")]
	public class MsgItem : global::ProtoBuf.IExtensible
	{
		public MsgItem() {}

		private string _content = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}

		/// <summary>
		/// Starts null and stays null when tag 2 is absent, so readers must check sender before
		/// reading its role fields; a non-null sender is written as a nested message.
		/// </summary>
		private global::ProtoChat.ChatRoleItem _sender = default(global::ProtoChat.ChatRoleItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sender", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoChat.ChatRoleItem sender
		{
			get { return _sender; }
			set { _sender = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
