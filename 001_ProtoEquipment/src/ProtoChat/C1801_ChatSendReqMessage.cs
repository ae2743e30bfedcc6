/*
 * Chat send request with ten optional fields: channel and target role, text content and language,
 * a nested ChatRouteLinkItem, and voice data with its id and length. Its fields and tags match
 * C1802_ChatRouteNotifyMessage for tags 1 to 4 and 7 to 10. The two differ only at tags 5 and 6,
 * where this request has targetRoleId and targetRoleName and the notify message has recver and
 * sender items.
 */
namespace ProtoChat
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1801_ChatSendReqMessage")]
	public class C1801_ChatSendReqMessage : global::ProtoBuf.IExtensible
	{
		public C1801_ChatSendReqMessage() {}

		private int _channelType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"channelType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int channelType
		{
			get { return _channelType; }
			set { _channelType = value; }
		}

		/// <summary>
		/// content and language are separate strings; an empty one is dropped on write.
		/// </summary>
		private string _content = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}

		private string _language = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string language
		{
			get { return _language; }
			set { _language = value; }
		}

		/// <summary>
		/// Same ChatRouteLinkItem type that the notify and click-link messages carry.
		/// </summary>
		private global::ProtoChat.ChatRouteLinkItem _linkItem = default(global::ProtoChat.ChatRouteLinkItem);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"linkItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoChat.ChatRouteLinkItem linkItem
		{
			get { return _linkItem; }
			set { _linkItem = value; }
		}

		/// <summary>
		/// TwosComplement varint; a negative id would take ten bytes.
		/// </summary>
		private int _targetRoleId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"targetRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetRoleId
		{
			get { return _targetRoleId; }
			set { _targetRoleId = value; }
		}

		private string _targetRoleName = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"targetRoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string targetRoleName
		{
			get { return _targetRoleName; }
			set { _targetRoleName = value; }
		}

		/// <summary>
		/// Defaults to false and false is not written, so a receiver sees false whenever the field
		/// is absent.
		/// </summary>
		private bool _text;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool text
		{
			get { return _text; }
			set { _text = value; }
		}

		/// <summary>
		/// No DefaultValue and no initialiser: null is left off the wire, while a set array goes
		/// out length-delimited under key 0x42, for example 3 bytes as 0x42 0x03 followed by the
		/// bytes.
		/// </summary>
		private byte[] _voiceData;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"voiceData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] voiceData
		{
			get { return _voiceData; }
			set { _voiceData = value; }
		}

		private string _voiceId = string.Empty;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"voiceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string voiceId
		{
			get { return _voiceId; }
			set { _voiceId = value; }
		}

		/// <summary>
		/// FixedSize stores the float as four little-endian bytes after key 0x55, (10 &lt;&lt; 3) |
		/// 5, so a value such as 2.5 always costs five bytes; 0 is omitted.
		/// </summary>
		private float _voiceLength;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"voiceLength", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float voiceLength
		{
			get { return _voiceLength; }
			set { _voiceLength = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
