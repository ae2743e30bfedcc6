/*
 * Groups three DownNpcItem members, downNpcItem, guardNpcItem and upNpcItem, as fields 1 to 3,
 * matching the three string ids of GuildTowerNpcItem by name. GuildTowerResultItem.npcItem holds
 * one.
 */
namespace ProtoGuildTower
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NpcItem")]
	public class NpcItem : global::ProtoBuf.IExtensible
	{
		public NpcItem() {}

		/// <summary>
		/// Each member holds its own reference. Assigning one object to two members serializes it
		/// twice, and reading yields two distinct objects.
		/// </summary>
		private global::ProtoGuildTower.DownNpcItem _downNpcItem = default(global::ProtoGuildTower.DownNpcItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"downNpcItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGuildTower.DownNpcItem downNpcItem
		{
			get { return _downNpcItem; }
			set { _downNpcItem = value; }
		}

		/// <summary>
		/// guardNpcItem reuses the DownNpcItem type; all three members start null and stay null
		/// when omitted.
		/// </summary>
		private global::ProtoGuildTower.DownNpcItem _guardNpcItem = default(global::ProtoGuildTower.DownNpcItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guardNpcItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGuildTower.DownNpcItem guardNpcItem
		{
			get { return _guardNpcItem; }
			set { _guardNpcItem = value; }
		}

		private global::ProtoGuildTower.DownNpcItem _upNpcItem = default(global::ProtoGuildTower.DownNpcItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"upNpcItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGuildTower.DownNpcItem upNpcItem
		{
			get { return _upNpcItem; }
			set { _upNpcItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
