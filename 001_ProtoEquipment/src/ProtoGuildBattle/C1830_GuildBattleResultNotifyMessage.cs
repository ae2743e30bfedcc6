/*
 * Holds one result as a protobuf-net contract: a bool flag at field 1, a nested
 * GuildBattleCityResultItem at field 2 and a repeated list of GuildBattleScoreItem at field 3.
 */
namespace ProtoGuildBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1830_GuildBattleResultNotifyMessage")]
	public class C1830_GuildBattleResultNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1830_GuildBattleResultNotifyMessage() {}

		/// <summary>
		/// Only a true early is written. False matches the DefaultValue and is left off.
		/// </summary>
		private bool _early;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"early", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool early
		{
			get { return _early; }
			set { _early = value; }
		}

		/// <summary>
		/// GuildBattleCityResultItem is a class, so this starts as null. protobuf-net writes
		/// nothing for a null member and leaves it null when field 2 is absent.
		/// </summary>
		private global::ProtoGuildBattle.GuildBattleCityResultItem _item = default(global::ProtoGuildBattle.GuildBattleCityResultItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGuildBattle.GuildBattleCityResultItem item
		{
			get { return _item; }
			set { _item = value; }
		}

		/// <summary>
		/// Entries are appended in wire order on reading. An empty list produces no field-3 bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuildBattle.GuildBattleScoreItem> _scoreItems = new global::System.Collections.Generic.List<global::ProtoGuildBattle.GuildBattleScoreItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"scoreItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuildBattle.GuildBattleScoreItem> scoreItems
		{
			get { return _scoreItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
