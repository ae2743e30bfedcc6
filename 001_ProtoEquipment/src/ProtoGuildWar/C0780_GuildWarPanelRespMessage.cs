/*
 * Response body for the guild war panel: a round counter, a repeated list of GuildWarItem entries,
 * a remaining-time value and a shop id, which protobuf-net reads and writes under field numbers 1
 * to 4. Scalar ints travel as varints and are left off the wire when they are zero.
 */
namespace ProtoGuildWar
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0780_GuildWarPanelRespMessage")]
	public class C0780_GuildWarPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0780_GuildWarPanelRespMessage() {}

		private int _curRounds;
		/// <summary>
		/// Example: curRounds = 3 encodes as tag byte 0x08 (field 1, varint) followed by 0x03.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curRounds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curRounds
		{
			get { return _curRounds; }
			set { _curRounds = value; }
		}

		/// <summary>
		/// The list is readonly and has no setter, so deserialization appends each field-2 entry to
		/// this same instance and the list is never null; an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuildWar.GuildWarItem> _guildWarItems = new global::System.Collections.Generic.List<global::ProtoGuildWar.GuildWarItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"guildWarItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuildWar.GuildWarItem> guildWarItems
		{
			get { return _guildWarItems; }
		}

		private int _remainTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}

		private int _shopId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shopId
		{
			get { return _shopId; }
			set { _shopId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
