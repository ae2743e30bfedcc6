/*
 * Carries four optional protobuf fields, content text, an integer time, a title text and an
 * integer type, and each one is omitted when it equals its default.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1729_GuildBossTipsNotifyMessage")]
	public class C1729_GuildBossTipsNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1729_GuildBossTipsNotifyMessage() {}

		private string _content = string.Empty;
		/// <summary>
		/// content and title are separate string fields, numbered 1 and 3; both start as
		/// string.Empty and are sent only when non-empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}

		private int _time;
		/// <summary>
		/// time is a plain int with no unit defined here; a negative value costs ten bytes on the
		/// wire, and 0 is not sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int time
		{
			get { return _time; }
			set { _time = value; }
		}

		private string _title = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}

		private int _type;
		/// <summary>
		/// type is field 4 under key 0x20, and this class assigns no meaning to its values.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
