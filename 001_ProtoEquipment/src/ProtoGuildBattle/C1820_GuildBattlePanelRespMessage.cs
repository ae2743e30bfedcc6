/*
 * Returns a panel's state as a protobuf-net contract under fields 1 to 8: a nested
 * GuildBattleCityInfoItem, a repeated list of GuildBattleCityItem, three strings and three ints.
 * The nested message and each list entry are written as length-delimited sub-messages. The scalars
 * are left out whenever they equal their zero or empty defaults. Reading fills the object through
 * setters and appends list entries, so using a fresh instance per message keeps the list from
 * piling up entries across reads.
 */
namespace ProtoGuildBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1820_GuildBattlePanelRespMessage")]
	public class C1820_GuildBattlePanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1820_GuildBattlePanelRespMessage() {}

		/// <summary>
		/// This member has no DefaultValue attribute and holds default(GuildBattleCityInfoItem)
		/// until it is set or read. Code that reads it should allow for field 1 never having
		/// arrived.
		/// </summary>
		private global::ProtoGuildBattle.GuildBattleCityInfoItem _cityInfoItem = default(global::ProtoGuildBattle.GuildBattleCityInfoItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cityInfoItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGuildBattle.GuildBattleCityInfoItem cityInfoItem
		{
			get { return _cityInfoItem; }
			set { _cityInfoItem = value; }
		}

		/// <summary>
		/// declareDesc, declareName and desc all start empty. An empty value is left off the wire
		/// and read back as empty.
		/// </summary>
		private string _declareDesc = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"declareDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string declareDesc
		{
			get { return _declareDesc; }
			set { _declareDesc = value; }
		}

		private string _declareName = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"declareName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string declareName
		{
			get { return _declareName; }
			set { _declareName = value; }
		}

		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		private int _id;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Field-6 list. Each GuildBattleCityItem is its own record, and order is kept from writer
		/// to reader.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuildBattle.GuildBattleCityItem> _items = new global::System.Collections.Generic.List<global::ProtoGuildBattle.GuildBattleCityItem>();
		[global::ProtoBuf.ProtoMember(6, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuildBattle.GuildBattleCityItem> items
		{
			get { return _items; }
		}

		/// <summary>
		/// Signed varint with a zero default. A zero remainOpenTime is not sent and cannot be told
		/// apart from a missing one.
		/// </summary>
		private int _remainOpenTime;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"remainOpenTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainOpenTime
		{
			get { return _remainOpenTime; }
			set { _remainOpenTime = value; }
		}

		/// <summary>
		/// The same zero-skipping rule applies to status. A negative status would be encoded in ten
		/// bytes.
		/// </summary>
		private int _status;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
