/*
 * Pairs a role's integer id with a title string in a two-field protobuf contract, and both fields
 * are optional on the wire.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1712_GuildTitleNotifyMessage")]
	public class C1712_GuildTitleNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1712_GuildTitleNotifyMessage() {}

		private int _roleId;
		/// <summary>
		/// TwosComplement means a plain varint: 7 takes one byte, while a negative id such as -1
		/// takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private string _title = string.Empty;
		/// <summary>
		/// Field 2 is length-prefixed under key 0x12; an empty title matches the DefaultValue and
		/// is not sent, so the reader keeps its own string.Empty.
		/// </summary>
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
