/*
 * Carries the outcome of the C1702 request as a protobuf-net contract: a success flag, a
 * failureInfo string, and guildId and guildName strings. Each one is omitted on the wire when left
 * at its default.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1702_GuildCreateRespMessage")]
	public class C1702_GuildCreateRespMessage : global::ProtoBuf.IExtensible
	{
		public C1702_GuildCreateRespMessage() {}

		private string _failureInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"failureInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failureInfo
		{
			get { return _failureInfo; }
			set { _failureInfo = value; }
		}

		/// <summary>
		/// guildId is a string here, the same type as guildId in C1706_GuildJoinReqMessage, so it
		/// is compared as text rather than as a number.
		/// </summary>
		private string _guildId = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildId
		{
			get { return _guildId; }
			set { _guildId = value; }
		}

		private string _guildName = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildName
		{
			get { return _guildName; }
			set { _guildName = value; }
		}

		/// <summary>
		/// DefaultValue(false) means false is never written. A reader sees a missing field 4 as
		/// false, so a message with nothing set decodes as unsuccessful.
		/// </summary>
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
