/*
 * Rank notification whose only content is a repeated list of GuildTowerRankItem at field 1; an
 * empty list produces an empty message.
 */
namespace ProtoGuildTower
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1303_GuildTowerRankNotifyMessage")]
	public class C1303_GuildTowerRankNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1303_GuildTowerRankNotifyMessage() {}

		/// <summary>
		/// Kept readonly so protobuf-net appends decoded entries into this instance. Duplicates are
		/// kept, since nothing here deduplicates entries by name.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuildTower.GuildTowerRankItem> _items = new global::System.Collections.Generic.List<global::ProtoGuildTower.GuildTowerRankItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuildTower.GuildTowerRankItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
