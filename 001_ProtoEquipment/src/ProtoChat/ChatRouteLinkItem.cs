/*
 * Protobuf-net item with a confirm flag, three strings and an int type across tags 1 to 6; each
 * field is optional and falls back to false, empty or 0 when absent.
 */
namespace ProtoChat
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatRouteLinkItem")]
	public class ChatRouteLinkItem : global::ProtoBuf.IExtensible
	{
		public ChatRouteLinkItem() {}

		/// <summary>
		/// False equals DefaultValue and is not written, so only a true confirm appears in the
		/// serialized bytes; a reader sees false when tag 1 is missing.
		/// </summary>
		private bool _confirm;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"confirm", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool confirm
		{
			get { return _confirm; }
			set { _confirm = value; }
		}

		/// <summary>
		/// Empty by default and skipped when empty, so a reader gets an empty string rather than
		/// null when no confirmation text was sent.
		/// </summary>
		private string _confirmContent = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"confirmContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string confirmContent
		{
			get { return _confirmContent; }
			set { _confirmContent = value; }
		}

		/// <summary>
		/// Carried as a string, unlike the int roleId in ChatRoleItem; the two are separate fields
		/// on separate messages and need converting to compare.
		/// </summary>
		private string _roleId = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private int _type;
		/// <summary>
		/// A type of 0 is the default and is never written; a reader therefore treats a missing tag
		/// 4 as type 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private string _params = string.Empty;
		/// <summary>
		/// The @ lets the C# keyword params serve as a property name; the wire name stays "params"
		/// through the Name setting, so renaming the property does not change serialization.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"params", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string @params
		{
			get { return _params; }
			set { _params = value; }
		}

		private string _content = string.Empty;
		/// <summary>
		/// Empty by default and omitted when empty, so an item sent without content reads back with
		/// an empty string.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
