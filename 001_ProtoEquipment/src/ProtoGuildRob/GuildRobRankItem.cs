/*
 * Ranking entry used by C1584_GuildRobScoreRespMessage.items: guildId and guildName strings plus
 * an int score, as fields 1 to 3.
 */
namespace ProtoGuildRob
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildRobRankItem")]
	public class GuildRobRankItem : global::ProtoBuf.IExtensible
	{
		public GuildRobRankItem() {}

		/// <summary>
		/// guildId is a string, not a number, so compare it as text; an empty id is not written and
		/// reads back as string.Empty.
		/// </summary>
		private string _guildId = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildId
		{
			get { return _guildId; }
			set { _guildId = value; }
		}

		private string _guildName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildName
		{
			get { return _guildName; }
			set { _guildName = value; }
		}

		private int _score;
		/// <summary>
		/// A score of 0 is skipped on write. For example, score 5 encodes as bytes 0x18 0x05: the
		/// tag is field 3 shifted left three bits, with wire type 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
