/*
 * Gathers the view state of one map sprite into a single protobuf-net message. Ints go out as
 * varints, positions and sizes as four-byte floats, flags as bools, and text as strings; the
 * nested and repeated sub-messages come from other proto namespaces. Tags run from 1 to 71, and
 * 41, 43, 47 and 49 are unused. The tag, not the property name, identifies a field on the wire.
 * Zero, false, empty-string and null members are left out when writing and read back as those same
 * defaults.
 */
namespace ProtoMap
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpriteViewDataItem")]
    public class SpriteViewDataItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates instances through this public parameterless constructor when
        /// decoding. The field initializers run first: strings start empty, nested messages start
        /// null and lists start empty. Only the fields present in the data are then overwritten.
        /// </summary>
        public SpriteViewDataItem() {}
        
        /// <summary>
        /// Plain varint: values 0 to 127 take one byte, but a negative value is sign-extended to 64
        /// bits and always takes ten bytes.
        /// </summary>
        private int _roleType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleType
        {
            get { return _roleType; }
            set { _roleType = value; }
        }
        /// <summary>
        /// Unlike the other ints here, this one uses ZigZag, which maps -1 to 1, 1 to 2 and -2 to 3
        /// before varint encoding, so small negative ids stay one byte. The peer must encode this
        /// tag the same way. For example, a plain varint 2 read as ZigZag becomes 1.
        /// </summary>
        private int _roleId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        /// <summary>
        /// Starts as an empty string and declares "" as its default, so an empty name is not
        /// written. A message without tag 3 leaves it empty rather than null.
        /// </summary>
        private string _roleName = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string roleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// FixedSize stores the float as four little-endian IEEE 754 bytes, whatever its value. 0.0
        /// matches the default and is left out, which decodes back to 0.0, so a sprite at the
        /// origin loses nothing.
        /// </summary>
        private float _mapX;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mapX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float mapX
        {
            get { return _mapX; }
            set { _mapX = value; }
        }
        /// <summary>
        /// Position travels as the X and Z pair only, and the two are written independently. A
        /// sprite at X 5.5, Z 0 sends just tag 5.
        /// </summary>
        private float _mapZ;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mapZ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float mapZ
        {
            get { return _mapZ; }
            set { _mapZ = value; }
        }
        private int _dir;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"dir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dir
        {
            get { return _dir; }
            set { _dir = value; }
        }
        private int _forceRelation;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"forceRelation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int forceRelation
        {
            get { return _forceRelation; }
            set { _forceRelation = value; }
        }
        /// <summary>
        /// The current and maximum values are independent fields, and nothing here keeps curHp at
        /// or below maxHp. Because zero is left out, a message without tag 10 gives maxHp 0, so a
        /// reader dividing curHp by maxHp must handle that case.
        /// </summary>
        private int _curHp;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"curHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int curHp
        {
            get { return _curHp; }
            set { _curHp = value; }
        }
        private int _maxHp;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"maxHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxHp
        {
            get { return _maxHp; }
            set { _maxHp = value; }
        }
        /// <summary>
        /// Same shape as the hp pair, under tags 11 and 12, with the same zero default for the
        /// maximum.
        /// </summary>
        private int _curMp;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"curMp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int curMp
        {
            get { return _curMp; }
            set { _curMp = value; }
        }
        private int _maxMp;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"maxMp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxMp
        {
            get { return _maxMp; }
            set { _maxMp = value; }
        }
        /// <summary>
        /// Tags 13 to 15 are plain ints whose meanings are set by the code that fills them. Zero is
        /// both the default and what a missing field reads as, so a zero cannot be told apart from
        /// a field that was not sent.
        /// </summary>
        private int _sex;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        private int _career;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int career
        {
            get { return _career; }
            set { _career = value; }
        }
        private int _campId;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"campId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int campId
        {
            get { return _campId; }
            set { _campId = value; }
        }
        /// <summary>
        /// Empty-string default: an unset name costs no bytes, and a reader sees "" rather than
        /// null when tag 16 is absent.
        /// </summary>
        private string _factionName = string.Empty;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"factionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string factionName
        {
            get { return _factionName; }
            set { _factionName = value; }
        }
        /// <summary>
        /// headId under tag 17 is a separate field from headIcon and headIconBg at tags 69 and 70.
        /// Each is encoded and defaulted on its own.
        /// </summary>
        private int _headId;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"headId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int headId
        {
            get { return _headId; }
            set { _headId = value; }
        }
        /// <summary>
        /// Both are varint ints. A value of 0 is never written, so an id that really is 0 arrives
        /// as absent, which reads back the same.
        /// </summary>
        private int _spirtProtoId;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"spirtProtoId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int spirtProtoId
        {
            get { return _spirtProtoId; }
            set { _spirtProtoId = value; }
        }
        private int _bipResId;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"bipResId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bipResId
        {
            get { return _bipResId; }
            set { _bipResId = value; }
        }
        /// <summary>
        /// Readonly and getter-only: protobuf-net decodes tag 20 by calling Add on this existing
        /// list, so the list is never null. Each element is written as its own length-delimited
        /// entry under tag 20, and an empty list writes nothing. Decoding into an instance that
        /// already has items appends to the list rather than replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoCommon.RoleOutwardItem> _outwardList = new global::System.Collections.Generic.List<ProtoCommon.RoleOutwardItem>();
        [global::ProtoBuf.ProtoMember(20, Name=@"outwardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoCommon.RoleOutwardItem> outwardList
        {
            get { return _outwardList; }
        }

        private int _moveSpeed;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"moveSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int moveSpeed
        {
            get { return _moveSpeed; }
            set { _moveSpeed = value; }
        }
        /// <summary>
        /// Despite the Id suffix, this is a string field, so the value is sent as UTF-8 text. An
        /// empty value is left out.
        /// </summary>
        private string _spriteTempletId = string.Empty;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"spriteTempletId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string spriteTempletId
        {
            get { return _spriteTempletId; }
            set { _spriteTempletId = value; }
        }
        /// <summary>
        /// A bool is written as a one-byte varint 1 when true. False equals the default and is left
        /// out.
        /// </summary>
        private bool _boss;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"boss", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool boss
        {
            get { return _boss; }
            set { _boss = value; }
        }
        /// <summary>
        /// A nested message from another proto namespace, null until set. A null value writes
        /// nothing, and a message without tag 24 leaves it null, so readers must check it before
        /// dereferencing.
        /// </summary>
        private ProtoTitle.TitleEffectItem _titleItem = null;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"titleItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoTitle.TitleEffectItem titleItem
        {
            get { return _titleItem; }
            set { _titleItem = value; }
        }
        /// <summary>
        /// bronEffectId at tag 25, bronActionId at tag 26 and bronActionMs at tag 65 are separate
        /// members. Sending one does not imply the others.
        /// </summary>
        private int _bronEffectId;
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"bronEffectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bronEffectId
        {
            get { return _bronEffectId; }
            set { _bronEffectId = value; }
        }
        private int _bronActionId;
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"bronActionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bronActionId
        {
            get { return _bronActionId; }
            set { _bronActionId = value; }
        }
        /// <summary>
        /// This and the other bool flags below share one rule: only true is written. A receiver
        /// cannot tell an explicit false from a sender that never sets the tag.
        /// </summary>
        private bool _activeFlag;
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"activeFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool activeFlag
        {
            get { return _activeFlag; }
            set { _activeFlag = value; }
        }
        /// <summary>
        /// A four-byte float like the coordinates. spriteRadius at tag 28 and spriteSize at tag 31
        /// are distinct members, and a zero in either is left out and read back as zero.
        /// </summary>
        private float _spriteRadius;
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"spriteRadius", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float spriteRadius
        {
            get { return _spriteRadius; }
            set { _spriteRadius = value; }
        }
        private int _nameColorType;
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"nameColorType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nameColorType
        {
            get { return _nameColorType; }
            set { _nameColorType = value; }
        }
        /// <summary>
        /// An embedded ProtoCommon.ShapeItem. Null is skipped on write, and null is what a reader
        /// gets when tag 30 is absent.
        /// </summary>
        private ProtoCommon.ShapeItem _mountShapeItem = null;
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"mountShapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoCommon.ShapeItem mountShapeItem
        {
            get { return _mountShapeItem; }
            set { _mountShapeItem = value; }
        }
        private float _spriteSize;
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"spriteSize", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float spriteSize
        {
            get { return _spriteSize; }
            set { _spriteSize = value; }
        }
        /// <summary>
        /// deadMovieId, gradeId, state, spriteType and the specialty pair at tags 32 to 37 are
        /// plain ints. A negative value in any of them costs ten bytes.
        /// </summary>
        private int _deadMovieId;
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"deadMovieId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int deadMovieId
        {
            get { return _deadMovieId; }
            set { _deadMovieId = value; }
        }
        private int _gradeId;
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"gradeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gradeId
        {
            get { return _gradeId; }
            set { _gradeId = value; }
        }
        private int _state;
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        private int _spriteType;
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"spriteType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int spriteType
        {
            get { return _spriteType; }
            set { _spriteType = value; }
        }
        private int _specialtyType;
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"specialtyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int specialtyType
        {
            get { return _specialtyType; }
            set { _specialtyType = value; }
        }
        private int _specialtyLevel;
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"specialtyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int specialtyLevel
        {
            get { return _specialtyLevel; }
            set { _specialtyLevel = value; }
        }
        private int _needGoodsId;
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"needGoodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int needGoodsId
        {
            get { return _needGoodsId; }
            set { _needGoodsId = value; }
        }
        /// <summary>
        /// Another empty-by-default string. As with every string here, assigning null means the
        /// field is skipped on write, and the getter returns null until it is set again.
        /// </summary>
        private string _marryTitle = string.Empty;
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"marryTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string marryTitle
        {
            get { return _marryTitle; }
            set { _marryTitle = value; }
        }
        /// <summary>
        /// Filled in place by the decoder, like outwardList, with one length-delimited
        /// PartnerDataItem entry per element under tag 40.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoPartner.PartnerDataItem> _partnerItems = new global::System.Collections.Generic.List<ProtoPartner.PartnerDataItem>();
        [global::ProtoBuf.ProtoMember(40, Name=@"partnerItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoPartner.PartnerDataItem> partnerItems
        {
            get { return _partnerItems; }
        }

        /// <summary>
        /// This list sits at tag 42, and tags 41 and 43 are not declared in this class. Data that
        /// arrives under those tags is kept in the extension buffer instead of being dropped.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoRole.BuffItem> _buffList = new global::System.Collections.Generic.List<ProtoRole.BuffItem>();
        [global::ProtoBuf.ProtoMember(42, Name=@"buffList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoRole.BuffItem> buffList
        {
            get { return _buffList; }
        }

        private int _vipLevel;
        [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vipLevel
        {
            get { return _vipLevel; }
            set { _vipLevel = value; }
        }
        /// <summary>
        /// It has the same property name as ownerName in the owner-changed notification, but tag
        /// numbers belong to each message: here it is 45, there it is 3.
        /// </summary>
        private string _ownerName = string.Empty;
        [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"ownerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ownerName
        {
            get { return _ownerName; }
            set { _ownerName = value; }
        }
        /// <summary>
        /// Declared as an int rather than a bool, so it can carry more than two values. Zero is the
        /// default and is not written.
        /// </summary>
        private int _notShowHp;
        [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"notShowHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int notShowHp
        {
            get { return _notShowHp; }
            set { _notShowHp = value; }
        }
        /// <summary>
        /// Tag 48; tag 47 is unused in this class, and so is tag 49 before notSelect.
        /// </summary>
        private int _visibleByQuestId;
        [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"visibleByQuestId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int visibleByQuestId
        {
            get { return _visibleByQuestId; }
            set { _visibleByQuestId = value; }
        }
        private bool _notSelect;
        [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"notSelect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool notSelect
        {
            get { return _notSelect; }
            set { _notSelect = value; }
        }
        /// <summary>
        /// moveToEnd, endX and endZ are written independently. Nothing here requires the end
        /// coordinates to be set when the flag is true, and an unset end point reads as 0, 0.
        /// </summary>
        private bool _moveToEnd;
        [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"moveToEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool moveToEnd
        {
            get { return _moveToEnd; }
            set { _moveToEnd = value; }
        }
        private float _endX;
        [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"endX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float endX
        {
            get { return _endX; }
            set { _endX = value; }
        }
        private float _endZ;
        [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"endZ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float endZ
        {
            get { return _endZ; }
            set { _endZ = value; }
        }
        /// <summary>
        /// notShowShape, pathFindType, transitStage and moveToEndDisappear are ints rather than
        /// bools. They follow the same omit-on-zero rule as the other ints.
        /// </summary>
        private int _notShowShape;
        [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"notShowShape", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int notShowShape
        {
            get { return _notShowShape; }
            set { _notShowShape = value; }
        }
        private int _pathFindType;
        [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"pathFindType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pathFindType
        {
            get { return _pathFindType; }
            set { _pathFindType = value; }
        }
        /// <summary>
        /// An embedded ChildShapeItem, null by default and skipped when null: the same rule as
        /// titleItem and mountShapeItem.
        /// </summary>
        private ProtoChild.ChildShapeItem _childShapeItem = null;
        [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"childShapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoChild.ChildShapeItem childShapeItem
        {
            get { return _childShapeItem; }
            set { _childShapeItem = value; }
        }
        private bool _fakePatrol;
        [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"fakePatrol", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool fakePatrol
        {
            get { return _fakePatrol; }
            set { _fakePatrol = value; }
        }
        private int _transitStage;
        [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"transitStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int transitStage
        {
            get { return _transitStage; }
            set { _transitStage = value; }
        }
        private int _moveToEndDisappear;
        [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"moveToEndDisappear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int moveToEndDisappear
        {
            get { return _moveToEndDisappear; }
            set { _moveToEndDisappear = value; }
        }
        /// <summary>
        /// gatherTime and gatherConsume are independent ints. A zero in either is left out and
        /// cannot be told apart from an unset value.
        /// </summary>
        private int _gatherTime;
        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"gatherTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gatherTime
        {
            get { return _gatherTime; }
            set { _gatherTime = value; }
        }
        private int _gatherConsume;
        [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name=@"gatherConsume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gatherConsume
        {
            get { return _gatherConsume; }
            set { _gatherConsume = value; }
        }
        private int _rimStyle;
        [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name=@"rimStyle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rimStyle
        {
            get { return _rimStyle; }
            set { _rimStyle = value; }
        }
        private int _idleActionId;
        [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name=@"idleActionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int idleActionId
        {
            get { return _idleActionId; }
            set { _idleActionId = value; }
        }
        private bool _lockCamera;
        [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name=@"lockCamera", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool lockCamera
        {
            get { return _lockCamera; }
            set { _lockCamera = value; }
        }
        /// <summary>
        /// An int with no unit on the wire, sent separately from bronActionId at tag 26. A zero is
        /// left out.
        /// </summary>
        private int _bronActionMs;
        [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name=@"bronActionMs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bronActionMs
        {
            get { return _bronActionMs; }
            set { _bronActionMs = value; }
        }
        private bool _attChangeBaseRoot;
        [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name=@"attChangeBaseRoot", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool attChangeBaseRoot
        {
            get { return _attChangeBaseRoot; }
            set { _attChangeBaseRoot = value; }
        }
        /// <summary>
        /// The URL and the instance id travel as UTF-8 strings under tags 67 and 68, both empty by
        /// default. partnerInstanceID is a single string, separate from the partnerItems list at
        /// tag 40.
        /// </summary>
        private string _smallHeadIconURL = string.Empty;
        [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name=@"smallHeadIconURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string smallHeadIconURL
        {
            get { return _smallHeadIconURL; }
            set { _smallHeadIconURL = value; }
        }
        private string _partnerInstanceID = string.Empty;
        [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name=@"partnerInstanceID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string partnerInstanceID
        {
            get { return _partnerInstanceID; }
            set { _partnerInstanceID = value; }
        }
        private int _headIcon;
        [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name=@"headIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int headIcon
        {
            get { return _headIcon; }
            set { _headIcon = value; }
        }
        private int _headIconBg;
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"headIconBg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int headIconBg
        {
            get { return _headIconBg; }
            set { _headIconBg = value; }
        }
        /// <summary>
        /// The fourth repeated member, at tag 71, the highest tag in this message. The decoder
        /// fills it in place, and it is never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoImmortal.ImmortalDataItem> _immortalItems = new global::System.Collections.Generic.List<ProtoImmortal.ImmortalDataItem>();
        [global::ProtoBuf.ProtoMember(71, Name=@"immortalItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoImmortal.ImmortalDataItem> immortalItems
        {
            get { return _immortalItems; }
        }

        /// <summary>
        /// Holds data for unknown tags. It stays null until protobuf-net asks for it with
        /// createIfMissing true, which happens when the decoder meets a tag this class does not
        /// declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// An explicit interface implementation, so it is reached only through IExtensible.
        /// Extensible.GetExtensionObject creates the buffer on demand and stores it in the field by
        /// ref. With createIfMissing false, it returns the current value, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
