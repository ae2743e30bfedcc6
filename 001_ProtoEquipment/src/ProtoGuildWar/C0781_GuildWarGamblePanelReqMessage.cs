/*
 * Request that names one guild, by a string id, whose gamble panel is wanted; guildId is its only
 * field, number 1.
 */
namespace ProtoGuildWar
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0781_GuildWarGamblePanelReqMessage")]
	public class C0781_GuildWarGamblePanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C0781_GuildWarGamblePanelReqMessage() {}

		/// <summary>
		/// Starts as an empty string to match DefaultValue(""), so an unset id is omitted from the
		/// wire and reads back as empty.
		/// </summary>
		private string _guildId = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildId
		{
			get { return _guildId; }
			set { _guildId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
