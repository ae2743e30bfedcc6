/*
 * Carries the result of the C1706 request as a protobuf-net contract: failureInfo, guildName and
 * two bools, flag and success. Each is omitted when at its default.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1706_GuildJoinRespMessage")]
	public class C1706_GuildJoinRespMessage : global::ProtoBuf.IExtensible
	{
		public C1706_GuildJoinRespMessage() {}

		private string _failureInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"failureInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failureInfo
		{
			get { return _failureInfo; }
			set { _failureInfo = value; }
		}

		/// <summary>
		/// flag and success are separate bools with no check tying them together, so all four true
		/// and false pairs can be encoded.
		/// </summary>
		private bool _flag;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool flag
		{
			get { return _flag; }
			set { _flag = value; }
		}

		/// <summary>
		/// An empty guildName reads back the same as an absent one.
		/// </summary>
		private string _guildName = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildName
		{
			get { return _guildName; }
			set { _guildName = value; }
		}

		/// <summary>
		/// success is field 4 here, but field 2, 3 or 4 in the other responses in this namespace.
		/// Only the number within this contract matters to the decoder.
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
