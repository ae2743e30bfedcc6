/*
 * Role enter response: a snapshot of the entered role sent as 47 protobuf fields, covering
 * identity and level, attributes and tokens, skills, partners and teams, appearance and mount
 * data, map, guild and timing values. Fields are numbered 1 to 47 in alphabetical order of member
 * names. Scalars equal to their default (0, false, empty string) are not written, the three nested
 * message fields stay null when absent, and the twelve getter-only lists are appended to when
 * decoding. Unknown fields survive a re-encode through the extension object.
 */
namespace ProtoLogin
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0104_RoleEnterRespMessage")]
	public class C0104_RoleEnterRespMessage : global::ProtoBuf.IExtensible
	{
		public C0104_RoleEnterRespMessage() {}

		/// <summary>
		/// Attribute entries appended in wire order as decoded; duplicates of one attribute type
		/// are kept, nothing here merges them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> _attriList = new global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"attriList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> attriList
		{
			get { return _attriList; }
		}

		/// <summary>
		/// bipResId and spriteResId (field 42) are plain ints; a 0 is not written and reads back as
		/// 0.
		/// </summary>
		private int _bipResId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bipResId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bipResId
		{
			get { return _bipResId; }
			set { _bipResId = value; }
		}

		/// <summary>
		/// camp and career share names with C0103_RoleCreateReqMessage but sit at fields 3 and 4
		/// here versus 1 and 2 there; each class decodes only with its own numbers.
		/// </summary>
		private int _camp;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int camp
		{
			get { return _camp; }
			set { _camp = value; }
		}

		private int _career;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int career
		{
			get { return _career; }
			set { _career = value; }
		}

		/// <summary>
		/// childShapeItem, mapItem (23) and mountShapeItem (25) start null and stay null when
		/// absent from the payload; hasMount is a separate flag and nothing here keeps it in step
		/// with mountShapeItem.
		/// </summary>
		private global::ProtoChild.ChildShapeItem _childShapeItem = default(global::ProtoChild.ChildShapeItem);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"childShapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoChild.ChildShapeItem childShapeItem
		{
			get { return _childShapeItem; }
			set { _childShapeItem = value; }
		}

		/// <summary>
		/// clockCycle and serverClock (field 35) are 64-bit ints, wider than the int fields, so
		/// values beyond the int range carry without loss.
		/// </summary>
		private long _clockCycle;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"clockCycle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long clockCycle
		{
			get { return _clockCycle; }
			set { _clockCycle = value; }
		}

		/// <summary>
		/// containerMaxSize holds IntPairItem pairs and containerSizeList holds ContainerSizeItem
		/// entries; they are separate lists and nothing here checks that they describe the same
		/// containers.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.IntPairItem> _containerMaxSize = new global::System.Collections.Generic.List<global::ProtoCommon.IntPairItem>();
		[global::ProtoBuf.ProtoMember(7, Name=@"containerMaxSize", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.IntPairItem> containerMaxSize
		{
			get { return _containerMaxSize; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoLogin.ContainerSizeItem> _containerSizeList = new global::System.Collections.Generic.List<global::ProtoLogin.ContainerSizeItem>();
		[global::ProtoBuf.ProtoMember(8, Name=@"containerSizeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoLogin.ContainerSizeItem> containerSizeList
		{
			get { return _containerSizeList; }
		}

		/// <summary>
		/// createTime is text, as in C0103_RoleCreateRespMessage; it is not parsed here.
		/// </summary>
		private string _createTime = string.Empty;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"createTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string createTime
		{
			get { return _createTime; }
			set { _createTime = value; }
		}

		/// <summary>
		/// evilValue and exp are 32-bit ints with no range checks; negative values are accepted as
		/// sent.
		/// </summary>
		private int _evilValue;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"evilValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int evilValue
		{
			get { return _evilValue; }
			set { _evilValue = value; }
		}

		private int _exp;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int exp
		{
			get { return _exp; }
			set { _exp = value; }
		}

		/// <summary>
		/// List of plain ints; since the member is not marked packed, each element is written with
		/// its own field-12 tag, and decoding appends them in order, duplicates included.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _flyHandEffectIds = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(12, Name=@"flyHandEffectIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> flyHandEffectIds
		{
			get { return _flyHandEffectIds; }
		}

		/// <summary>
		/// GoodsBaseItem entries appended on decode; an empty list is omitted from the payload.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _giftActionGoods = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(13, Name=@"giftActionGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> giftActionGoods
		{
			get { return _giftActionGoods; }
		}

		/// <summary>
		/// gradeId is an int whose default 0 is not written.
		/// </summary>
		private int _gradeId;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"gradeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gradeId
		{
			get { return _gradeId; }
			set { _gradeId = value; }
		}

		/// <summary>
		/// guildId is a string rather than a number, and both it and guildName default to empty, so
		/// an empty guildId reads the same as an omitted one.
		/// </summary>
		private string _guildId = string.Empty;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"guildId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildId
		{
			get { return _guildId; }
			set { _guildId = value; }
		}

		private string _guildName = string.Empty;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildName
		{
			get { return _guildName; }
			set { _guildName = value; }
		}

		private bool _hasMount;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"hasMount", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool hasMount
		{
			get { return _hasMount; }
			set { _hasMount = value; }
		}

		/// <summary>
		/// headIcon and headIconBg are independent ints; 0 in either is not written.
		/// </summary>
		private int _headIcon;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"headIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headIcon
		{
			get { return _headIcon; }
			set { _headIcon = value; }
		}

		private int _headIconBg;
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"headIconBg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headIconBg
		{
			get { return _headIconBg; }
			set { _headIconBg = value; }
		}

		/// <summary>
		/// info starts as string.Empty, so it never reads as null on a fresh or decoded message
		/// unless null is assigned.
		/// </summary>
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// launchFromCenter is an int, not a bool, so values other than 0 and 1 are carried as
		/// sent.
		/// </summary>
		private int _launchFromCenter;
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"launchFromCenter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int launchFromCenter
		{
			get { return _launchFromCenter; }
			set { _launchFromCenter = value; }
		}

		/// <summary>
		/// level and roleLevelLimit (32) are stored as sent; nothing here keeps level at or under
		/// roleLevelLimit.
		/// </summary>
		private int _level;
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private global::ProtoMap.MapBaseItem _mapItem = default(global::ProtoMap.MapBaseItem);
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"mapItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoMap.MapBaseItem mapItem
		{
			get { return _mapItem; }
			set { _mapItem = value; }
		}

		/// <summary>
		/// marryTitle, like the other string fields, starts empty and is skipped on the wire while
		/// empty, so an absent title reads as an empty string.
		/// </summary>
		private string _marryTitle = string.Empty;
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"marryTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string marryTitle
		{
			get { return _marryTitle; }
			set { _marryTitle = value; }
		}

		private global::ProtoCommon.ShapeItem _mountShapeItem = default(global::ProtoCommon.ShapeItem);
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"mountShapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.ShapeItem mountShapeItem
		{
			get { return _mountShapeItem; }
			set { _mountShapeItem = value; }
		}

		/// <summary>
		/// PartnerDataItem entries appended in wire order during decoding; merging into a reused
		/// instance adds to entries already present.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoPartner.PartnerDataItem> _partnerItems = new global::System.Collections.Generic.List<global::ProtoPartner.PartnerDataItem>();
		[global::ProtoBuf.ProtoMember(26, Name=@"partnerItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoPartner.PartnerDataItem> partnerItems
		{
			get { return _partnerItems; }
		}

		/// <summary>
		/// portraitStaticURL and portraitURL are plain strings; neither is checked for URL form
		/// here.
		/// </summary>
		private string _portraitStaticURL = string.Empty;
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"portraitStaticURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string portraitStaticURL
		{
			get { return _portraitStaticURL; }
			set { _portraitStaticURL = value; }
		}

		private string _portraitURL = string.Empty;
		[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"portraitURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string portraitURL
		{
			get { return _portraitURL; }
			set { _portraitURL = value; }
		}

		/// <summary>
		/// rageOpenLevel is an int stored as sent; no comparison with level happens in this class.
		/// </summary>
		private int _rageOpenLevel;
		[global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"rageOpenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rageOpenLevel
		{
			get { return _rageOpenLevel; }
			set { _rageOpenLevel = value; }
		}

		/// <summary>
		/// RoleChangeBodyPartsItem entries kept in a getter-only list; decoding appends them in the
		/// order they arrive, duplicates included.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoLogin.RoleChangeBodyPartsItem> _roleChangeBodyPartsItems = new global::System.Collections.Generic.List<global::ProtoLogin.RoleChangeBodyPartsItem>();
		[global::ProtoBuf.ProtoMember(30, Name=@"roleChangeBodyPartsItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoLogin.RoleChangeBodyPartsItem> roleChangeBodyPartsItems
		{
			get { return _roleChangeBodyPartsItems; }
		}

		/// <summary>
		/// roleId is 32-bit here, matching the int roleId in the create and enter requests.
		/// </summary>
		private int _roleId;
		[global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private int _roleLevelLimit;
		[global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"roleLevelLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleLevelLimit
		{
			get { return _roleLevelLimit; }
			set { _roleLevelLimit = value; }
		}

		/// <summary>
		/// roleName is carried as sent; no trimming or length check happens here, and an empty name
		/// is not written.
		/// </summary>
		private string _roleName = string.Empty;
		[global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		/// <summary>
		/// Getter-only list filled by appending; callers add to it rather than assign a new one.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem> _roleOutwardItemList = new global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem>();
		[global::ProtoBuf.ProtoMember(34, Name=@"roleOutwardItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem> roleOutwardItemList
		{
			get { return _roleOutwardItemList; }
		}

		/// <summary>
		/// serverClock is a long while serverTimeZone is an int; no conversion between them happens
		/// here.
		/// </summary>
		private long _serverClock;
		[global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"serverClock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long serverClock
		{
			get { return _serverClock; }
			set { _serverClock = value; }
		}

		private int _serverTimeZone;
		[global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"serverTimeZone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int serverTimeZone
		{
			get { return _serverTimeZone; }
			set { _serverTimeZone = value; }
		}

		/// <summary>
		/// skillGroupPolicyItem and skillList (38) are getter-only lists of ProtoSkill types;
		/// decoding appends to each in wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoSkill.SkillGroupPolicyItem> _skillGroupPolicyItem = new global::System.Collections.Generic.List<global::ProtoSkill.SkillGroupPolicyItem>();
		[global::ProtoBuf.ProtoMember(37, Name=@"skillGroupPolicyItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoSkill.SkillGroupPolicyItem> skillGroupPolicyItem
		{
			get { return _skillGroupPolicyItem; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoSkill.RoleSkillItem> _skillList = new global::System.Collections.Generic.List<global::ProtoSkill.RoleSkillItem>();
		[global::ProtoBuf.ProtoMember(38, Name=@"skillList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoSkill.RoleSkillItem> skillList
		{
			get { return _skillList; }
		}

		/// <summary>
		/// skillOperType and soulBeforeSkillId (40) are plain ints; 0 is not sent for either.
		/// </summary>
		private int _skillOperType;
		[global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"skillOperType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int skillOperType
		{
			get { return _skillOperType; }
			set { _skillOperType = value; }
		}

		private int _soulBeforeSkillId;
		[global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"soulBeforeSkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int soulBeforeSkillId
		{
			get { return _soulBeforeSkillId; }
			set { _soulBeforeSkillId = value; }
		}

		/// <summary>
		/// The one float in this class, encoded FixedSize as four bytes regardless of value; 0.0
		/// equals the default and is not written.
		/// </summary>
		private float _speedUpIntervalTime;
		[global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"speedUpIntervalTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float speedUpIntervalTime
		{
			get { return _speedUpIntervalTime; }
			set { _speedUpIntervalTime = value; }
		}

		private int _spriteResId;
		[global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"spriteResId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int spriteResId
		{
			get { return _spriteResId; }
			set { _spriteResId = value; }
		}

		/// <summary>
		/// teamBaseItemList and tokenList (44) are getter-only lists appended during decoding; an
		/// empty list writes no bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoTeam.TeamBaseItem> _teamBaseItemList = new global::System.Collections.Generic.List<global::ProtoTeam.TeamBaseItem>();
		[global::ProtoBuf.ProtoMember(43, Name=@"teamBaseItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoTeam.TeamBaseItem> teamBaseItemList
		{
			get { return _teamBaseItemList; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoCommon.TokenTypeValueItem> _tokenList = new global::System.Collections.Generic.List<global::ProtoCommon.TokenTypeValueItem>();
		[global::ProtoBuf.ProtoMember(44, Name=@"tokenList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.TokenTypeValueItem> tokenList
		{
			get { return _tokenList; }
		}

		/// <summary>
		/// transitStage and type are ints with no listed values in this class; 0 is omitted on the
		/// wire.
		/// </summary>
		private int _transitStage;
		[global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"transitStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int transitStage
		{
			get { return _transitStage; }
			set { _transitStage = value; }
		}

		private int _type;
		[global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// vipLevel holds the highest field number, 47; protobuf-net requires each number in a
		/// contract to be distinct, and its default 0 is not written.
		/// </summary>
		private int _vipLevel;
		[global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int vipLevel
		{
			get { return _vipLevel; }
			set { _vipLevel = value; }
		}

		/// <summary>
		/// Keeps unknown fields from a newer sender so that re-encoding this object writes them
		/// back.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
