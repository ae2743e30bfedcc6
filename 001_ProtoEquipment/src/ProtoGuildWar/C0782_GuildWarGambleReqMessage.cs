/*
 * Request to place a gamble on one guild, carrying a numeric guild id in field 1 and a type code
 * in field 2, both as varints.
 */
namespace ProtoGuildWar
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0782_GuildWarGambleReqMessage")]
	public class C0782_GuildWarGambleReqMessage : global::ProtoBuf.IExtensible
	{
		public C0782_GuildWarGambleReqMessage() {}

		private int _guildId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int guildId
		{
			get { return _guildId; }
			set { _guildId = value; }
		}

		/// <summary>
		/// type is an open int with no range check here; 0 equals the default and is not sent, so
		/// the receiver sees 0 either way.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
