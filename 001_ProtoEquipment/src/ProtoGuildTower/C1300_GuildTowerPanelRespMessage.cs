/*
 * Panel response contract with nine fields: the strings desc, guildLoginDesc, guildName, openTime
 * and targetGuildName; the ints guildLoginNum, shapeId and type; and a list of GuildTowerShapeItem
 * at field 7. Scalars are optional and omitted when empty or zero, while the list is repeated and
 * written element by element. The top-level shapeId and each GuildTowerShapeItem.shapeId share a
 * name and type, and C1301_GuildTowerEnterReqMessage carries a shapeId as its only field.
 */
namespace ProtoGuildTower
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1300_GuildTowerPanelRespMessage")]
	public class C1300_GuildTowerPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1300_GuildTowerPanelRespMessage() {}

		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		private string _guildLoginDesc = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildLoginDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildLoginDesc
		{
			get { return _guildLoginDesc; }
			set { _guildLoginDesc = value; }
		}

		/// <summary>
		/// A guildLoginNum of 0 and an unset value look the same to the receiver, because
		/// DefaultValue 0 keeps the 0 from being written.
		/// </summary>
		private int _guildLoginNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guildLoginNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int guildLoginNum
		{
			get { return _guildLoginNum; }
			set { _guildLoginNum = value; }
		}

		private string _guildName = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildName
		{
			get { return _guildName; }
			set { _guildName = value; }
		}

		/// <summary>
		/// openTime travels as an opaque string; this class does no parsing or validation of it.
		/// </summary>
		private string _openTime = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"openTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string openTime
		{
			get { return _openTime; }
			set { _openTime = value; }
		}

		private int _shapeId;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"shapeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shapeId
		{
			get { return _shapeId; }
			set { _shapeId = value; }
		}

		/// <summary>
		/// Readonly and get-only, with no setter to swap the list, so callers fill it with Add.
		/// Reading into a reused message appends to whatever the list already holds.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuildTower.GuildTowerShapeItem> _shapeItems = new global::System.Collections.Generic.List<global::ProtoGuildTower.GuildTowerShapeItem>();
		[global::ProtoBuf.ProtoMember(7, Name=@"shapeItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuildTower.GuildTowerShapeItem> shapeItems
		{
			get { return _shapeItems; }
		}

		private string _targetGuildName = string.Empty;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"targetGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string targetGuildName
		{
			get { return _targetGuildName; }
			set { _targetGuildName = value; }
		}

		/// <summary>
		/// type is an untyped int; the class gives its values no meaning, and a zero is left off
		/// the wire.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
