/*
 * Info notification holding a rankDesc string, a remainTime int and two GuildTowerNpcItem members,
 * selfNpcItem and targetNpcItem, as fields 1 to 4. The two nested members share one type and
 * differ only in field number, so swapping their numbers would silently exchange them between
 * peers.
 */
namespace ProtoGuildTower
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1302_GuildTowerInfoNotifyMessage")]
	public class C1302_GuildTowerInfoNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1302_GuildTowerInfoNotifyMessage() {}

		private string _rankDesc = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rankDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string rankDesc
		{
			get { return _rankDesc; }
			set { _rankDesc = value; }
		}

		/// <summary>
		/// Initialized with default(int), the same 0 as the DefaultValue below. The two must stay
		/// equal; otherwise a sender would skip a value that the receiver does not start from.
		/// </summary>
		private int _remainTime = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}

		/// <summary>
		/// Both NPC members start as null and come back null when the sender leaves them out.
		/// </summary>
		private global::ProtoGuildTower.GuildTowerNpcItem _selfNpcItem = default(global::ProtoGuildTower.GuildTowerNpcItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"selfNpcItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGuildTower.GuildTowerNpcItem selfNpcItem
		{
			get { return _selfNpcItem; }
			set { _selfNpcItem = value; }
		}

		private global::ProtoGuildTower.GuildTowerNpcItem _targetNpcItem = default(global::ProtoGuildTower.GuildTowerNpcItem);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"targetNpcItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGuildTower.GuildTowerNpcItem targetNpcItem
		{
			get { return _targetNpcItem; }
			set { _targetNpcItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
