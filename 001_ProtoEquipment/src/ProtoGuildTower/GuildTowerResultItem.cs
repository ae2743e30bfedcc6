/*
 * Per-guild result contract: guildName, a repeated GuildTowerResultRankItem list, a nested NpcItem
 * and an int score, as fields 1 to 4. It is the type of both result members of
 * C1304_GuildTowerResultNotifyMessage, and through NpcItem it reaches three DownNpcItem records.
 */
namespace ProtoGuildTower
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildTowerResultItem")]
	public class GuildTowerResultItem : global::ProtoBuf.IExtensible
	{
		public GuildTowerResultItem() {}

		private string _guildName = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildName
		{
			get { return _guildName; }
			set { _guildName = value; }
		}

		/// <summary>
		/// Entries keep the order in which they were added or decoded; the class does no sorting,
		/// so any ranking order is whatever the list holds.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuildTower.GuildTowerResultRankItem> _items = new global::System.Collections.Generic.List<global::ProtoGuildTower.GuildTowerResultRankItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuildTower.GuildTowerResultRankItem> items
		{
			get { return _items; }
		}

		/// <summary>
		/// Null by default; decoding leaves it null when field 3 is absent.
		/// </summary>
		private global::ProtoGuildTower.NpcItem _npcItem = default(global::ProtoGuildTower.NpcItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"npcItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGuildTower.NpcItem npcItem
		{
			get { return _npcItem; }
			set { _npcItem = value; }
		}

		/// <summary>
		/// score sits beside the list and is not computed from it here.
		/// </summary>
		private int _score;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
