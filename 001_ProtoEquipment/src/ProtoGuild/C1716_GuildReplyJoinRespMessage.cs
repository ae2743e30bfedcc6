/*
 * Response with four optional fields: failure text, guildAllyName, an integer newNumber and a
 * success flag. Each one is dropped from the wire when it equals its default.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1716_GuildReplyJoinRespMessage")]
	public class C1716_GuildReplyJoinRespMessage : global::ProtoBuf.IExtensible
	{
		public C1716_GuildReplyJoinRespMessage() {}

		private string _failureInfo = string.Empty;
		/// <summary>
		/// failureInfo and success are separate fields, so the class itself does not tie them
		/// together; a reader may see both set or neither.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"failureInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failureInfo
		{
			get { return _failureInfo; }
			set { _failureInfo = value; }
		}

		private string _guildAllyName = string.Empty;
		/// <summary>
		/// guildAllyName is field 2, length-prefixed under key 0x12, and it is omitted when empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildAllyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildAllyName
		{
			get { return _guildAllyName; }
			set { _guildAllyName = value; }
		}

		private int _newNumber;
		/// <summary>
		/// newNumber is sent as a plain varint, so a negative value costs ten bytes, and 0 is not
		/// sent at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"newNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int newNumber
		{
			get { return _newNumber; }
			set { _newNumber = value; }
		}

		private bool _success;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
