/*
 * Result notification with two GuildTowerResultItem members, selfItem and targetItem, plus an int
 * type. Each result item nests its own rank list and an NpcItem, so one message carries two
 * complete subtrees.
 */
namespace ProtoGuildTower
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1304_GuildTowerResultNotifyMessage")]
	public class C1304_GuildTowerResultNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1304_GuildTowerResultNotifyMessage() {}

		/// <summary>
		/// Null until set. Readers must handle either side being absent, since field 1 and field 2
		/// can each be omitted on their own.
		/// </summary>
		private global::ProtoGuildTower.GuildTowerResultItem _selfItem = default(global::ProtoGuildTower.GuildTowerResultItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"selfItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGuildTower.GuildTowerResultItem selfItem
		{
			get { return _selfItem; }
			set { _selfItem = value; }
		}

		private global::ProtoGuildTower.GuildTowerResultItem _targetItem = default(global::ProtoGuildTower.GuildTowerResultItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"targetItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGuildTower.GuildTowerResultItem targetItem
		{
			get { return _targetItem; }
			set { _targetItem = value; }
		}

		/// <summary>
		/// type is a plain int and 0 is omitted on write; for example, type 2 encodes as 0x18 0x02.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
