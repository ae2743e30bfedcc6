/*
 * Bundles seven optional protobuf fields: an activity id, a boss name, nested shape and point
 * items, a repeated list of reward goods, an integer scale and a tips string. Scalars and strings
 * are dropped when they equal their defaults, and the two nested items are dropped when null. The
 * reward list is written once per element.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1721_GuildBossPanelRespMessage")]
	public class C1721_GuildBossPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1721_GuildBossPanelRespMessage() {}

		private int _activityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activityId
		{
			get { return _activityId; }
			set { _activityId = value; }
		}

		private string _bossName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bossName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string bossName
		{
			get { return _bossName; }
			set { _bossName = value; }
		}

		private global::ProtoCommon.ShapeItem _bossShape = default(global::ProtoCommon.ShapeItem);
		/// <summary>
		/// bossShape and point start null and are written only when assigned, under keys 0x1A and
		/// 0x22, so readers must null-check both.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bossShape", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.ShapeItem bossShape
		{
			get { return _bossShape; }
			set { _bossShape = value; }
		}

		private global::ProtoCommon.PointItem _point = default(global::ProtoCommon.PointItem);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.PointItem point
		{
			get { return _point; }
			set { _point = value; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _rewardItems = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		/// <summary>
		/// rewardItems has no setter and is never null; each GoodsBaseItem is its own field-5
		/// record, so three rewards produce three entries keyed 0x2A, and decoding into an existing
		/// object appends to what the list already holds.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name=@"rewardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> rewardItems
		{
			get { return _rewardItems; }
		}

		private int _scale;
		/// <summary>
		/// scale is a plain int with no unit or range enforced here; 0 is the default and is not
		/// sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"scale", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int scale
		{
			get { return _scale; }
			set { _scale = value; }
		}

		private string _tips = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tips
		{
			get { return _tips; }
			set { _tips = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
