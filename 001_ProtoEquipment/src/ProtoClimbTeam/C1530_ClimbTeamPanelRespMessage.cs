/*
 * Replies with a panel state of seventeen fields under tags 1 to 17: best-run figures, current and
 * maximum counts and layers, text, title data, two reward lists, icons and a team target. Ints are
 * varints omitted at 0, and strings are omitted when empty. The title item stays null when absent,
 * and the four lists are created up front and filled in place on read.
 */
namespace ProtoClimbTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1530_ClimbTeamPanelRespMessage")]
	public class C1530_ClimbTeamPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1530_ClimbTeamPanelRespMessage() {}

		/// <summary>
		/// bestLayer and bestMonsterLevel are independent varints under tags 1 and 2, and 0 in
		/// either is not written.
		/// </summary>
		private int _bestLayer;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bestLayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bestLayer
		{
			get { return _bestLayer; }
			set { _bestLayer = value; }
		}

		private int _bestMonsterLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bestMonsterLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bestMonsterLevel
		{
			get { return _bestMonsterLevel; }
			set { _bestMonsterLevel = value; }
		}

		/// <summary>
		/// Each ClimbTeamOutwardItem is its own tag-3 length-delimited entry. With no setter,
		/// decoding appends to this list, so a reused instance keeps its earlier entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoClimbTeam.ClimbTeamOutwardItem> _bestRoleItems = new global::System.Collections.Generic.List<global::ProtoClimbTeam.ClimbTeamOutwardItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"bestRoleItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoClimbTeam.ClimbTeamOutwardItem> bestRoleItems
		{
			get { return _bestRoleItems; }
		}

		/// <summary>
		/// Initialised to default(int), which is 0 like the other int fields, so it behaves the
		/// same way: 0 is omitted and reads back as 0.
		/// </summary>
		private int _bestTime = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bestTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bestTime
		{
			get { return _bestTime; }
			set { _bestTime = value; }
		}

		/// <summary>
		/// The only single nested message in this class. It stays null when tag 5 is absent, so
		/// code reading its members checks it first.
		/// </summary>
		private global::ProtoTitle.TitleEffectItem _bestTitleItem = default(global::ProtoTitle.TitleEffectItem);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bestTitleItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoTitle.TitleEffectItem bestTitleItem
		{
			get { return _bestTitleItem; }
			set { _bestTitleItem = value; }
		}

		/// <summary>
		/// curCount at tag 6 and maxCount at tag 11 are separate values, and nothing here keeps
		/// curCount within maxCount.
		/// </summary>
		private int _curCount;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"curCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curCount
		{
			get { return _curCount; }
			set { _curCount = value; }
		}

		private int _curLayer;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"curLayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curLayer
		{
			get { return _curLayer; }
			set { _curLayer = value; }
		}

		/// <summary>
		/// desc, name and relationDesc all start as empty strings and are left out while empty.
		/// </summary>
		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		/// <summary>
		/// extraRewardItem and rewardItem share the element type GoodsBaseItem and are told apart
		/// only by tags 9 and 15, so swapping those tags would swap their contents on read.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _extraRewardItem = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(9, Name=@"extraRewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> extraRewardItem
		{
			get { return _extraRewardItem; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoClimbTeam.ClimbTeamIconItem> _iconItems = new global::System.Collections.Generic.List<global::ProtoClimbTeam.ClimbTeamIconItem>();
		[global::ProtoBuf.ProtoMember(10, Name=@"iconItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoClimbTeam.ClimbTeamIconItem> iconItems
		{
			get { return _iconItems; }
		}

		/// <summary>
		/// Tag 11 with wire type 0 gives key 88, so a maxCount of 5 encodes as 0x58 0x05.
		/// </summary>
		private int _maxCount;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"maxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxCount
		{
			get { return _maxCount; }
			set { _maxCount = value; }
		}

		private int _maxLayer;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"maxLayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxLayer
		{
			get { return _maxLayer; }
			set { _maxLayer = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private string _relationDesc = string.Empty;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"relationDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string relationDesc
		{
			get { return _relationDesc; }
			set { _relationDesc = value; }
		}

		/// <summary>
		/// Tag 15 still fits a one-byte key, since 15 with wire type 2 gives 0x7A.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _rewardItem = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(15, Name=@"rewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> rewardItem
		{
			get { return _rewardItem; }
		}

		/// <summary>
		/// Tags from 16 up need a two-byte key: 16 shifted left by three is 128, so a teamTargetId
		/// of 3 encodes as 0x80 0x01 0x03.
		/// </summary>
		private int _teamTargetId;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"teamTargetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int teamTargetId
		{
			get { return _teamTargetId; }
			set { _teamTargetId = value; }
		}

		/// <summary>
		/// Tag 17 uses key bytes 0x88 0x01, and like teamTargetId this field is skipped when it is
		/// 0.
		/// </summary>
		private int _teamTargetType;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"teamTargetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int teamTargetType
		{
			get { return _teamTargetType; }
			set { _teamTargetType = value; }
		}

		/// <summary>
		/// Stores fields whose tags this class does not declare, so a reply carrying tags past 17
		/// survives a decode and re-encode.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
