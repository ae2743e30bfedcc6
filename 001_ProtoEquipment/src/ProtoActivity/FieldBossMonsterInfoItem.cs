/*
 * Describes one monster entry in sixteen optional protobuf fields: seven ints, four strings and
 * five repeated lists. Two of the lists hold types from this namespace, FieldBossKillInfoItem and
 * FieldBossLineIdItem, so decoding one instance also builds those nested items; the other three
 * hold goods and outward items from common namespaces. Members are numbered in the alphabetical
 * order of their names. The numbers, not the order of declaration, decide how the bytes map back
 * onto properties.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FieldBossMonsterInfoItem")]
	public class FieldBossMonsterInfoItem : global::ProtoBuf.IExtensible
	{
		public FieldBossMonsterInfoItem() {}

		private int _bipId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bipId
		{
			get { return _bipId; }
			set { _bipId = value; }
		}

		private string _bossDesc = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bossDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string bossDesc
		{
			get { return _bossDesc; }
			set { _bossDesc = value; }
		}

		private int _bossType;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bossType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bossType
		{
			get { return _bossType; }
			set { _bossType = value; }
		}

		/// <summary>
		/// Each goods item in guildRewardList is sent as its own length-delimited field-4 entry;
		/// the list is never null and grows by one for each entry decoded.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _guildRewardList = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"guildRewardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> guildRewardList
		{
			get { return _guildRewardList; }
		}

		private int _headId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"headId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headId
		{
			get { return _headId; }
			set { _headId = value; }
		}

		/// <summary>
		/// Filled with FieldBossKillInfoItem objects decoded from field 6 in stream order; an empty
		/// list encodes to nothing, so an entry with no kills and one whose sender omitted the
		/// field decode the same.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoActivity.FieldBossKillInfoItem> _killInfo = new global::System.Collections.Generic.List<global::ProtoActivity.FieldBossKillInfoItem>();
		[global::ProtoBuf.ProtoMember(6, Name=@"killInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoActivity.FieldBossKillInfoItem> killInfo
		{
			get { return _killInfo; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoActivity.FieldBossLineIdItem> _lineIdItems = new global::System.Collections.Generic.List<global::ProtoActivity.FieldBossLineIdItem>();
		[global::ProtoBuf.ProtoMember(7, Name=@"lineIdItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoActivity.FieldBossLineIdItem> lineIdItems
		{
			get { return _lineIdItems; }
		}

		/// <summary>
		/// maxRoleLevel and minRoleLevel are independent ints; nothing in this class checks that
		/// min does not exceed max, and either one at 0 is not sent.
		/// </summary>
		private int _maxRoleLevel;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"maxRoleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxRoleLevel
		{
			get { return _maxRoleLevel; }
			set { _maxRoleLevel = value; }
		}

		private int _minRoleLevel;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"minRoleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int minRoleLevel
		{
			get { return _minRoleLevel; }
			set { _minRoleLevel = value; }
		}

		private int _monsterLevel;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"monsterLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int monsterLevel
		{
			get { return _monsterLevel; }
			set { _monsterLevel = value; }
		}

		/// <summary>
		/// mosterId is a string, unlike the integer ids above, so it is written as length-prefixed
		/// bytes rather than a varint, and an empty id is omitted.
		/// </summary>
		private string _mosterId = string.Empty;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"mosterId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mosterId
		{
			get { return _mosterId; }
			set { _mosterId = value; }
		}

		private string _mosterName = string.Empty;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"mosterName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mosterName
		{
			get { return _mosterName; }
			set { _mosterName = value; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem> _outwardList = new global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem>();
		[global::ProtoBuf.ProtoMember(13, Name=@"outwardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem> outwardList
		{
			get { return _outwardList; }
		}

		/// <summary>
		/// outwardRate (field 14) and outwardList (field 13) are separate fields, and nothing here
		/// ties the rate to the list's count.
		/// </summary>
		private int _outwardRate;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"outwardRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int outwardRate
		{
			get { return _outwardRate; }
			set { _outwardRate = value; }
		}

		/// <summary>
		/// rewardList (field 15) and guildRewardList (field 4) hold the same item type, so a peer
		/// built with the two numbers swapped would decode each list into the other without any
		/// error.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _rewardList = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(15, Name=@"rewardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> rewardList
		{
			get { return _rewardList; }
		}

		/// <summary>
		/// Field 16 is the first number past 15, so its key needs two bytes: (16 &lt;&lt; 3) | 2 =
		/// 130, which as a varint is 82 01, while fields 1 to 15 fit their keys in one byte.
		/// </summary>
		private string _sceneName = string.Empty;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"sceneName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sceneName
		{
			get { return _sceneName; }
			set { _sceneName = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
