#pragma warning disable CS1591, CS0612, CS3021
namespace ProtoSkill
{
    /// <summary>
    /// Skill definition message. Its wire tags run 1 to 37, then 40, then 101 to 118, so tags 38,
    /// 39 and 41 to 100 are free here. Bytes that use those tags land in the extension object
    /// rather than in a property. The subSkillList member makes the type recursive: one
    /// RoleSkillItem can carry a tree of others.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleSkillItem")]
    public class RoleSkillItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net needs a parameterless constructor to create instances while reading. The
        /// field initializers below, which set strings to empty and lists to new instances, run
        /// before this empty body.
        /// </summary>
        public RoleSkillItem() {}
        
        /// <summary>
        /// Same pattern as every scalar member in this file: a private backing field behind a plain
        /// property. Because IsRequired is false and DefaultValue matches the field's zero value, a
        /// skillId of 0 is not written at all, and a reader that finds tag 1 missing leaves it at
        /// 0.
        /// </summary>
        private int _skillId;
        /// <summary>
        /// The number 1 is the member's identity on the wire, and Name only labels it in schema
        /// metadata. Renaming the C# property keeps the bytes compatible. Renumbering a tag makes
        /// older peers read the value into the wrong member or into the extension object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skillId
        {
            get { return _skillId; }
            set { _skillId = value; }
        }

        private int _skillType;
        /// <summary>
        /// TwosComplement writes the int as a plain varint. Small non-negative values are cheap: 0
        /// is skipped entirely, and 100 takes one payload byte after the one-byte key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skillType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int skillType
        {
            get { return _skillType; }
            set { _skillType = value; }
        }

        private int _iconId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iconId
        {
            get { return _iconId; }
            set { _iconId = value; }
        }

        /// <summary>
        /// Like all members here, the property has no range check. Negative or huge values are
        /// stored and sent exactly as assigned.
        /// </summary>
        private int _cd;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int cd
        {
            get { return _cd; }
            set { _cd = value; }
        }

        private int _actionId;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"actionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int actionId
        {
            get { return _actionId; }
            set { _actionId = value; }
        }

        private int _effectId;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"effectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int effectId
        {
            get { return _effectId; }
            set { _effectId = value; }
        }

        /// <summary>
        /// Under TwosComplement a negative int is sign-extended to 64 bits before the varint is
        /// written. So a remainTime of -1 costs ten payload bytes, while 1 costs one.
        /// </summary>
        private int _remainTime;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int remainTime
        {
            get { return _remainTime; }
            set { _remainTime = value; }
        }

        /// <summary>
        /// consumeMp and consumeHp also appear in C0300_SkillApplyRespMessage as tags 5 and 4, and
        /// in C0306_OtherCastSkillRespMessage as tags 8 and 7. Tags are scoped to each message, so
        /// the differing numbers do not clash.
        /// </summary>
        private int _consumeMp;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"consumeMp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int consumeMp
        {
            get { return _consumeMp; }
            set { _consumeMp = value; }
        }

        private int _consumeHp;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"consumeHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int consumeHp
        {
            get { return _consumeHp; }
            set { _consumeHp = value; }
        }

        private int _targetType;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"targetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int targetType
        {
            get { return _targetType; }
            set { _targetType = value; }
        }

        private int _minDistance;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"minDistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int minDistance
        {
            get { return _minDistance; }
            set { _minDistance = value; }
        }

        private int _maxDistance;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"maxDistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int maxDistance
        {
            get { return _maxDistance; }
            set { _maxDistance = value; }
        }

        private int _attackType;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"attackType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attackType
        {
            get { return _attackType; }
            set { _attackType = value; }
        }

        private int _resistType;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"resistType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int resistType
        {
            get { return _resistType; }
            set { _resistType = value; }
        }

        /// <summary>
        /// The string.Empty initializer matches DefaultValue(""), so an untouched instance writes
        /// nothing for tag 15. A reader therefore cannot tell an empty name from a missing one:
        /// both come back as "".
        /// </summary>
        private string _skillName = string.Empty;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"skillName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string skillName
        {
            get { return _skillName; }
            set { _skillName = value; }
        }

        /// <summary>
        /// Tag 16 is the first member here whose key needs two bytes. The key is (16 &lt;&lt; 3) |
        /// 0 = 128, which does not fit a single varint byte. Tag 15 above gives (15 &lt;&lt; 3) | 2
        /// = 122, which fits in one.
        /// </summary>
        private int _musicId;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"musicId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int musicId
        {
            get { return _musicId; }
            set { _musicId = value; }
        }

        private int _intervalId;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"intervalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int intervalId
        {
            get { return _intervalId; }
            set { _intervalId = value; }
        }

        /// <summary>
        /// skillHoldType and skillHoldTime are independent ints. Nothing in this class ties one to
        /// the other or checks them together.
        /// </summary>
        private int _skillHoldType;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"skillHoldType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int skillHoldType
        {
            get { return _skillHoldType; }
            set { _skillHoldType = value; }
        }

        private int _skillHoldTime;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"skillHoldTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int skillHoldTime
        {
            get { return _skillHoldTime; }
            set { _skillHoldTime = value; }
        }

        /// <summary>
        /// Declared as int rather than bool, unlike the flag-like members from tag 40 on. It
        /// therefore carries any 32-bit value and is omitted from the wire only when it is 0.
        /// </summary>
        private int _canMove;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"canMove", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int canMove
        {
            get { return _canMove; }
            set { _canMove = value; }
        }

        private int _faceToTarget;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"faceToTarget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int faceToTarget
        {
            get { return _faceToTarget; }
            set { _faceToTarget = value; }
        }

        private int _shakeType;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"shakeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int shakeType
        {
            get { return _shakeType; }
            set { _shakeType = value; }
        }

        private int _shakeTime;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"shakeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int shakeTime
        {
            get { return _shakeTime; }
            set { _shakeTime = value; }
        }

        /// <summary>
        /// Raw text sent as a length-delimited UTF-8 string. Its internal format is not defined or
        /// parsed anywhere in this class.
        /// </summary>
        private string _shakeParam = string.Empty;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"shakeParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string shakeParam
        {
            get { return _shakeParam; }
            set { _shakeParam = value; }
        }

        /// <summary>
        /// bulletFx and the resource and effect ids around it are plain ints. The contract does not
        /// check that they refer to anything.
        /// </summary>
        private int _bulletFx;
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"bulletFx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int bulletFx
        {
            get { return _bulletFx; }
            set { _bulletFx = value; }
        }

        private int _index;
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// shiftType, shiftSpeed and shiftTime are serialized one by one under tags 27 to 29. A
        /// value of 0 in any of them is indistinguishable from that field never being set.
        /// </summary>
        private int _shiftType;
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"shiftType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int shiftType
        {
            get { return _shiftType; }
            set { _shiftType = value; }
        }

        private int _shiftSpeed;
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"shiftSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int shiftSpeed
        {
            get { return _shiftSpeed; }
            set { _shiftSpeed = value; }
        }

        private int _shiftTime;
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"shiftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int shiftTime
        {
            get { return _shiftTime; }
            set { _shiftTime = value; }
        }

        private int _skillObtainMethod;
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"skillObtainMethod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int skillObtainMethod
        {
            get { return _skillObtainMethod; }
            set { _skillObtainMethod = value; }
        }

        private int _skillAreaFxRes;
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"skillAreaFxRes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int skillAreaFxRes
        {
            get { return _skillAreaFxRes; }
            set { _skillAreaFxRes = value; }
        }

        /// <summary>
        /// Initialized to string.Empty for the same reason as skillName: an unused bone name costs
        /// no bytes and reads back as "".
        /// </summary>
        private string _followBoneName = string.Empty;
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"followBoneName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string followBoneName
        {
            get { return _followBoneName; }
            set { _followBoneName = value; }
        }

        private int _deathEffect;
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"deathEffect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int deathEffect
        {
            get { return _deathEffect; }
            set { _deathEffect = value; }
        }

        /// <summary>
        /// Readonly and initialized, so subSkillList is never null on a fresh instance and has no
        /// setter. Callers fill it with Add. protobuf-net also appends into this existing list
        /// while reading, so deserializing into an instance that already holds items adds to them
        /// instead of replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoleSkillItem> _subSkillList = new global::System.Collections.Generic.List<RoleSkillItem>();
        /// <summary>
        /// Repeated message members take no IsRequired or DefaultValue. An empty list writes
        /// nothing, and each child is written as its own length-delimited entry under tag 34,
        /// nested to whatever depth the data holds.
        /// </summary>
        [global::ProtoBuf.ProtoMember(34, Name=@"subSkillList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleSkillItem> subSkillList
        {
            get { return _subSkillList; }
        }

        /// <summary>
        /// subsectionHurt is an int, not a bool or list. Its value is passed through as is under
        /// tag 35.
        /// </summary>
        private int _subsectionHurt;
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"subsectionHurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int subsectionHurt
        {
            get { return _subsectionHurt; }
            set { _subsectionHurt = value; }
        }

        private string _detail = string.Empty;
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string detail
        {
            get { return _detail; }
            set { _detail = value; }
        }
        /// <summary>
        /// DefaultValue and DefaultValueAttribute name the same System.ComponentModel attribute, so
        /// the two spellings used in this file behave identically.
        /// </summary>
        private int _effectId2;
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"effectId2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int effectId2
        {
            get { return _effectId2; }
            set { _effectId2 = value; }
        }

        /// <summary>
        /// Booleans with DataFormat.Default go on the wire as varint 0 or 1. With
        /// DefaultValue(false), only true is ever written.
        /// </summary>
        private bool _unlearned;
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"unlearned", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool unlearned
        {
            get { return _unlearned; }
            set { _unlearned = value; }
        }

        /// <summary>
        /// Tag 101 starts the higher block. Its key (101 &lt;&lt; 3) | 0 = 808 encodes as the two
        /// bytes 0xA8 0x06, so each set member from here on costs two key bytes plus its value.
        /// </summary>
        private bool _phantomEnable;
        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"phantomEnable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool phantomEnable
        {
            get { return _phantomEnable; }
            set { _phantomEnable = value; }
        }

        /// <summary>
        /// phantomInterval and phantomDuration sit beside phantomEnable and phantomStyle. None of
        /// these members reads or enforces another, so a duration can be set while phantomEnable
        /// stays false.
        /// </summary>
        private int _phantomInterval;
        [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"phantomInterval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int phantomInterval
        {
            get { return _phantomInterval; }
            set { _phantomInterval = value; }
        }

        private int _phantomDuration;
        [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"phantomDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int phantomDuration
        {
            get { return _phantomDuration; }
            set { _phantomDuration = value; }
        }

        private int _flyUpTime;
        [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"flyUpTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int flyUpTime
        {
            get { return _flyUpTime; }
            set { _flyUpTime = value; }
        }

        private int _flyDownTime;
        [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"flyDownTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int flyDownTime
        {
            get { return _flyDownTime; }
            set { _flyDownTime = value; }
        }

        private int _phantomStyle;
        [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"phantomStyle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int phantomStyle
        {
            get { return _phantomStyle; }
            set { _phantomStyle = value; }
        }

        /// <summary>
        /// fixedXy and the other bool members from tag 107 on follow the same rule: only true is
        /// written.
        /// </summary>
        private bool _fixedXy;
        [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"fixedXy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool fixedXy
        {
            get { return _fixedXy; }
            set { _fixedXy = value; }
        }

        private bool _skillInterrupt;
        [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"skillInterrupt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool skillInterrupt
        {
            get { return _skillInterrupt; }
            set { _skillInterrupt = value; }
        }

        private int _hitedEffectId;
        [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name=@"hitedEffectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hitedEffectId
        {
            get { return _hitedEffectId; }
            set { _hitedEffectId = value; }
        }

        private bool _holdNotUse;
        [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"holdNotUse", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool holdNotUse
        {
            get { return _holdNotUse; }
            set { _holdNotUse = value; }
        }

        /// <summary>
        /// skillLevel uses a two-byte key like the rest of this block. A level of 0 is omitted from
        /// the message entirely.
        /// </summary>
        private int _skillLevel;
        [global::ProtoBuf.ProtoMember(111, IsRequired = false, Name=@"skillLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skillLevel
        {
            get { return _skillLevel; }
            set { _skillLevel = value; }
        }

        private int _actionTime;
        [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"actionTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int actionTime
        {
            get { return _actionTime; }
            set { _actionTime = value; }
        }

        private bool _shiftToTarget;
        [global::ProtoBuf.ProtoMember(113, IsRequired = false, Name=@"shiftToTarget", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool shiftToTarget
        {
            get { return _shiftToTarget; }
            set { _shiftToTarget = value; }
        }

        /// <summary>
        /// maxToTargetDistance is separate from minDistance and maxDistance at tags 11 and 12. Each
        /// is serialized on its own, with no ordering enforced between them.
        /// </summary>
        private int _maxToTargetDistance;
        [global::ProtoBuf.ProtoMember(114, IsRequired = false, Name=@"maxToTargetDistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxToTargetDistance
        {
            get { return _maxToTargetDistance; }
            set { _maxToTargetDistance = value; }
        }

        private int _distanceEffectId;
        [global::ProtoBuf.ProtoMember(115, IsRequired = false, Name=@"distanceEffectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int distanceEffectId
        {
            get { return _distanceEffectId; }
            set { _distanceEffectId = value; }
        }

        private bool _showActionTime;
        [global::ProtoBuf.ProtoMember(116, IsRequired = false, Name=@"showActionTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool showActionTime
        {
            get { return _showActionTime; }
            set { _showActionTime = value; }
        }

        private int _skillRange;
        [global::ProtoBuf.ProtoMember(117, IsRequired = false, Name=@"skillRange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skillRange
        {
            get { return _skillRange; }
            set { _skillRange = value; }
        }

        /// <summary>
        /// Tag 118 is the highest tag in RoleSkillItem.
        /// </summary>
        private bool _useStar;
        [global::ProtoBuf.ProtoMember(118, IsRequired = false, Name=@"useStar", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool useStar
        {
            get { return _useStar; }
            set { _useStar = value; }
        }

        /// <summary>
        /// Holds fields the reader did not recognize, so they survive when the message is written
        /// back out. For example, a value arriving under tag 38 has no property in this class and
        /// would be kept here. The field stays null until something asks for it with
        /// createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// An explicit interface implementation, so it can only be called through an IExtensible
        /// reference. The field is passed by ref so the library can create the extension object and
        /// store it in place when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Small message used in the fontList of both RoleAttributeFontItem and SkillResultItem. Each
    /// entry carries a type, a size type, an int value, reward fields and an optional nested goods
    /// message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FontItem")]
    public class FontItem : global::ProtoBuf.IExtensible
    {
        public FontItem() {}
        
        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private int _sizeType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sizeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int sizeType
        {
            get { return _sizeType; }
            set { _sizeType = value; }
        }

        /// <summary>
        /// The backing field is named _value. Inside the setter, the bare word value is the
        /// incoming argument, not the property, so the assignment stores the new number rather than
        /// recursing.
        /// </summary>
        private int _value;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }

		/// <summary>
		/// The explicit default(int) initializer equals the implicit zero, so it changes nothing
		/// about what is written or read.
		/// </summary>
		private int _rewardType = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rewardType
		{
			get { return _rewardType; }
			set { _rewardType = value; }
		}
		private int _rewardNum = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rewardNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rewardNum
		{
			get { return _rewardNum; }
			set { _rewardNum = value; }
		}
		/// <summary>
		/// The nested goods message defaults to null, which DefaultValue(null) mirrors. A reader
		/// that finds no tag 6 leaves it null, so code using goodsBaseItem must check for null
		/// first.
		/// </summary>
		private ProtoGoodsCommon.GoodsBaseItem _goodsBaseItem;
		/// <summary>
		/// Written as a length-delimited nested message under tag 6, and only when a non-null
		/// object is assigned.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"goodsBaseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsBaseItem goodsBaseItem
		{
			get { return _goodsBaseItem; }
			set { _goodsBaseItem = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Its first three members match SkillResultItem in tag, type and format: roleId as ZigZag at
    /// 1, roleType at 2 and fontList at 3. Bytes of one type read as the other fill these three,
    /// and the other tags go to the extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleAttributeFontItem")]
    public class RoleAttributeFontItem : global::ProtoBuf.IExtensible
    {
        public RoleAttributeFontItem() {}
        
        /// <summary>
        /// ZigZag maps signed values to unsigned ones before the varint: 0 becomes 0, -1 becomes 1,
        /// 1 becomes 2 and -3 becomes 5, so small negative ids stay one byte. Both sides must agree
        /// on this format, because a reader using TwosComplement for tag 1 would decode the id 1 as
        /// 2.
        /// </summary>
        private int _roleId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        private int _roleType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int roleType
        {
            get { return _roleType; }
            set { _roleType = value; }
        }

        /// <summary>
        /// Readonly list with no setter, never null on a new instance. Reading appends FontItem
        /// entries in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FontItem> _fontList = new global::System.Collections.Generic.List<FontItem>();
        [global::ProtoBuf.ProtoMember(3, Name=@"fontList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FontItem> fontList
        {
            get { return _fontList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Buff state message, nested in SkillResultItem.buffList. Its tags run 1 to 14 with no gaps,
    /// so every key fits in one byte.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillBuffItem")]
    public class SkillBuffItem : global::ProtoBuf.IExtensible
    {
        public SkillBuffItem() {}
        
        private int _buffId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int buffId
        {
            get { return _buffId; }
            set { _buffId = value; }
        }

        private int _buffType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buffType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int buffType
        {
            get { return _buffType; }
            set { _buffType = value; }
        }

        private int _persistTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"persistTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int persistTime
        {
            get { return _persistTime; }
            set { _persistTime = value; }
        }

        private int _icon;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        /// <summary>
        /// Shares its name with RoleSkillItem.remainTime but is tag 5 here instead of 7. Tags
        /// belong to their own message, so the two never mix.
        /// </summary>
        private int _remainTime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int remainTime
        {
            get { return _remainTime; }
            set { _remainTime = value; }
        }

        private int _effectId;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"effectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int effectId
        {
            get { return _effectId; }
            set { _effectId = value; }
        }

        private int _replacedBuffId;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"replacedBuffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int replacedBuffId
        {
            get { return _replacedBuffId; }
            set { _replacedBuffId = value; }
        }

        /// <summary>
        /// Like every string here, starts as string.Empty and is omitted from the wire while it
        /// stays empty.
        /// </summary>
        private string _buffName = string.Empty;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"buffName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string buffName
        {
            get { return _buffName; }
            set { _buffName = value; }
        }

        private int _layer;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"layer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int layer
        {
            get { return _layer; }
            set { _layer = value; }
        }

        /// <summary>
        /// reading, transLost and dieLost are independent bools, each written only when true.
        /// </summary>
        private bool _reading;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"reading", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool reading
        {
            get { return _reading; }
            set { _reading = value; }
        }
        private bool _transLost;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"transLost", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool transLost
        {
            get { return _transLost; }
            set { _transLost = value; }
        }
        private bool _dieLost;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"dieLost", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool dieLost
        {
            get { return _dieLost; }
            set { _dieLost = value; }
        }
        /// <summary>
        /// Written as a plain varint, unlike the ZigZag roleId members. A negative casterId
        /// therefore costs ten payload bytes here.
        /// </summary>
        private int _casterId;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"casterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int casterId
        {
            get { return _casterId; }
            set { _casterId = value; }
        }

        private int _casterType;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"casterType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int casterType
        {
            get { return _casterType; }
            set { _casterType = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Per-target outcome of a skill, carried in the resultList of C0300_SkillApplyRespMessage and
    /// C0306_OtherCastSkillRespMessage. It combines the RoleAttributeFontItem layout at tags 1 to 3
    /// with hit, position, buff and current-stat members.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillResultItem")]
    public class SkillResultItem : global::ProtoBuf.IExtensible
    {
        public SkillResultItem() {}
        
        private int _roleId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        private int _roleType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int roleType
        {
            get { return _roleType; }
            set { _roleType = value; }
        }

        /// <summary>
        /// Separate from RoleAttributeFontItem's list even though the layout matches. Each
        /// SkillResultItem owns its own FontItem list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FontItem> _fontList = new global::System.Collections.Generic.List<FontItem>();
        [global::ProtoBuf.ProtoMember(3, Name=@"fontList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FontItem> fontList
        {
            get { return _fontList; }
        }

        private int _hitType;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hitType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hitType
        {
            get { return _hitType; }
            set { _hitType = value; }
        }

        private int _hitFxResId;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hitFxResId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hitFxResId
        {
            get { return _hitFxResId; }
            set { _hitFxResId = value; }
        }

        /// <summary>
        /// FixedSize is how floats are always encoded: four bytes plus the key, whatever the value.
        /// Only a value equal to the 0 default is left out.
        /// </summary>
        private float _pushDistance;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"pushDistance", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float pushDistance
        {
            get { return _pushDistance; }
            set { _pushDistance = value; }
        }

        private int _deadState;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"deadState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int deadState
        {
            get { return _deadState; }
            set { _deadState = value; }
        }

        private int _hitSoundId;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"hitSoundId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hitSoundId
        {
            get { return _hitSoundId; }
            set { _hitSoundId = value; }
        }

        /// <summary>
        /// An int, not a bool. Any nonzero value is written, and 0 is omitted.
        /// </summary>
        private int _haveDeathEffect;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"haveDeathEffect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int haveDeathEffect
        {
            get { return _haveDeathEffect; }
            set { _haveDeathEffect = value; }
        }

        /// <summary>
        /// Only X and Z positions are carried here. C0306_OtherCastSkillRespMessage adds a
        /// targetPosY at tag 13.
        /// </summary>
        private float _targetPosX;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"targetPosX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float targetPosX
        {
            get { return _targetPosX; }
            set { _targetPosX = value; }
        }

        private float _targetPosZ;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"targetPosZ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float targetPosZ
        {
            get { return _targetPosZ; }
            set { _targetPosZ = value; }
        }

        /// <summary>
        /// Repeated SkillBuffItem entries under tag 12, appended in wire order. An empty list
        /// contributes no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SkillBuffItem> _buffList = new global::System.Collections.Generic.List<SkillBuffItem>();
        [global::ProtoBuf.ProtoMember(12, Name=@"buffList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SkillBuffItem> buffList
        {
            get { return _buffList; }
        }

        /// <summary>
        /// targetCurHp and targetCurMp use TwosComplement. A negative value, if ever assigned,
        /// costs ten payload bytes.
        /// </summary>
        private int _targetCurHp;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"targetCurHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int targetCurHp
        {
            get { return _targetCurHp; }
            set { _targetCurHp = value; }
        }

        private int _targetCurMp;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"targetCurMp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int targetCurMp
        {
            get { return _targetCurMp; }
            set { _targetCurMp = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request message naming the target, the skill and the caster's map position. All eight
    /// members are optional scalars, and only the nonzero ones are written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0300_SkillApplyReqMessage")]
    public class C0300_SkillApplyReqMessage : global::ProtoBuf.IExtensible
    {
        public C0300_SkillApplyReqMessage() {}
        
        private int _targetRoleId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"targetRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int targetRoleId
        {
            get { return _targetRoleId; }
            set { _targetRoleId = value; }
        }

        private int _targetRoleType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"targetRoleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int targetRoleType
        {
            get { return _targetRoleType; }
            set { _targetRoleType = value; }
        }

        private int _skillId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int skillId
        {
            get { return _skillId; }
            set { _skillId = value; }
        }

        /// <summary>
        /// mapX and mapZ are four-byte floats, while mapY at tag 8 is an int varint. Any fractional
        /// height has to be turned into a whole number before it goes into mapY.
        /// </summary>
        private float _mapX;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mapX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float mapX
        {
            get { return _mapX; }
            set { _mapX = value; }
        }

        private float _mapZ;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mapZ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float mapZ
        {
            get { return _mapZ; }
            set { _mapZ = value; }
        }

        /// <summary>
        /// Direction as an int varint. A negative direction costs ten bytes under TwosComplement.
        /// </summary>
        private int _mapDir;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mapDir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int mapDir
        {
            get { return _mapDir; }
            set { _mapDir = value; }
        }

        /// <summary>
        /// skillUID is also carried by C0300_SkillApplyRespMessage at tag 3 and by
        /// C0306_OtherCastSkillRespMessage at tag 6. The value is copied between messages by code
        /// outside this class, not by the contract itself.
        /// </summary>
        private int _skillUID;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"skillUID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int skillUID
        {
            get { return _skillUID; }
            set { _skillUID = value; }
        }

        /// <summary>
        /// Tag 8 is declared after skillUID, but tag order on the wire is set by the numbers, not
        /// by where the members sit in the class.
        /// </summary>
        private int _mapY;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mapY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int mapY
        {
            get { return _mapY; }
            set { _mapY = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response with a type code, the skill, consumption values and a list of SkillResultItem
    /// outcomes. An empty resultList writes nothing.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0300_SkillApplyRespMessage")]
    public class C0300_SkillApplyRespMessage : global::ProtoBuf.IExtensible
    {
        public C0300_SkillApplyRespMessage() {}
        
        /// <summary>
        /// The int type member is omitted when 0, so a reader cannot tell a 0 code from one that
        /// was never sent.
        /// </summary>
        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private int _skillId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int skillId
        {
            get { return _skillId; }
            set { _skillId = value; }
        }

        private int _skillUID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"skillUID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int skillUID
        {
            get { return _skillUID; }
            set { _skillUID = value; }
        }

        private int _consumeHp;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"consumeHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int consumeHp
        {
            get { return _consumeHp; }
            set { _consumeHp = value; }
        }

        private int _consumeMp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"consumeMp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int consumeMp
        {
            get { return _consumeMp; }
            set { _consumeMp = value; }
        }

        /// <summary>
        /// Readonly repeated member. Each SkillResultItem is written as its own length-delimited
        /// entry under tag 6, and reading into an existing instance appends to it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SkillResultItem> _resultList = new global::System.Collections.Generic.List<SkillResultItem>();
        [global::ProtoBuf.ProtoMember(6, Name=@"resultList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SkillResultItem> resultList
        {
            get { return _resultList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Message carrying a cast made by another role, including the full RoleSkillItem being cast
    /// and a list of SkillResultItem outcomes. It also carries a target position with X, Z and Y
    /// floats, and a list of PointEffectItem entries.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0306_OtherCastSkillRespMessage")]
    public class C0306_OtherCastSkillRespMessage : global::ProtoBuf.IExtensible
    {
        public C0306_OtherCastSkillRespMessage() {}
        
        /// <summary>
        /// Unlike targetRoleId, which is an int, the caster id here is a string sent with the
        /// length-delimited wire type. It defaults to "", and an empty id is left off the wire.
        /// </summary>
        private string _casterRoleId = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"casterRoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string casterRoleId
        {
            get { return _casterRoleId; }
            set { _casterRoleId = value; }
        }

        private int _casterRoleType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"casterRoleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int casterRoleType
        {
            get { return _casterRoleType; }
            set { _casterRoleType = value; }
        }

        private int _targetRoleId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int targetRoleId
        {
            get { return _targetRoleId; }
            set { _targetRoleId = value; }
        }

        private int _targetRoleType;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"targetRoleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int targetRoleType
        {
            get { return _targetRoleType; }
            set { _targetRoleType = value; }
        }

        /// <summary>
        /// Explicitly initialized to null, matching DefaultValue(null). When tag 5 is absent,
        /// castingSkill stays null, and any nested subSkillList is only reachable after a null
        /// check.
        /// </summary>
        private RoleSkillItem _castingSkill = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"castingSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RoleSkillItem castingSkill
        {
            get { return _castingSkill; }
            set { _castingSkill = value; }
        }

        private int _skillUID;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"skillUID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int skillUID
        {
            get { return _skillUID; }
            set { _skillUID = value; }
        }

        private int _consumeHp;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"consumeHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int consumeHp
        {
            get { return _consumeHp; }
            set { _consumeHp = value; }
        }

        private int _consumeMp;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"consumeMp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int consumeMp
        {
            get { return _consumeMp; }
            set { _consumeMp = value; }
        }

        private readonly global::System.Collections.Generic.List<SkillResultItem> _resultList = new global::System.Collections.Generic.List<SkillResultItem>();
        [global::ProtoBuf.ProtoMember(9, Name=@"resultList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SkillResultItem> resultList
        {
            get { return _resultList; }
        }

        /// <summary>
        /// triggerType is a plain int that is omitted when 0.
        /// </summary>
        private int _triggerType;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"triggerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int triggerType
        {
            get { return _triggerType; }
            set { _triggerType = value; }
        }

        private float _targetPosX;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"targetPosX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float targetPosX
        {
            get { return _targetPosX; }
            set { _targetPosX = value; }
        }

        private float _targetPosZ;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"targetPosZ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float targetPosZ
        {
            get { return _targetPosZ; }
            set { _targetPosZ = value; }
        }

        /// <summary>
        /// Tag 13 follows X at 11 and Z at 12. The numbers, not the X, Z, Y order of declaration,
        /// decide the layout on the wire.
        /// </summary>
        private float _targetPosY;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"targetPosY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float targetPosY
        {
            get { return _targetPosY; }
            set { _targetPosY = value; }
        }

        /// <summary>
        /// Repeated nested messages under tag 14, held in a readonly list that is never null and is
        /// appended to when reading.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PointEffectItem> _pointItems = new global::System.Collections.Generic.List<PointEffectItem>();
        [global::ProtoBuf.ProtoMember(14, Name=@"pointItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PointEffectItem> pointItems
        {
            get { return _pointItems; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Message pairing per-role FontItem lists with the identities of the roles that were hit, plus
    /// one action id and one effect id. These two ids are not given per role.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0301_SkillApplyEffectShowRespMessage")]
    public class C0301_SkillApplyEffectShowRespMessage : global::ProtoBuf.IExtensible
    {
        public C0301_SkillApplyEffectShowRespMessage() {}
        
        /// <summary>
        /// Each RoleAttributeFontItem entry carries its own roleId and roleType, so the font values
        /// are grouped by role inside this list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoleAttributeFontItem> _roleFontList = new global::System.Collections.Generic.List<RoleAttributeFontItem>();
        [global::ProtoBuf.ProtoMember(1, Name=@"roleFontList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleAttributeFontItem> roleFontList
        {
            get { return _roleFontList; }
        }

        /// <summary>
        /// A readonly list of role identity messages from another namespace. Nothing in this class
        /// checks that it lines up with roleFontList in length or order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoCommon.RoleIdentityItem> _hitedList = new global::System.Collections.Generic.List<ProtoCommon.RoleIdentityItem>();
        [global::ProtoBuf.ProtoMember(2, Name=@"hitedList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoCommon.RoleIdentityItem> hitedList
        {
            get { return _hitedList; }
        }

        /// <summary>
        /// hitedActionId and hitedEffectId apply to the whole message, and each is omitted when 0.
        /// </summary>
        private int _hitedActionId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hitedActionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int hitedActionId
        {
            get { return _hitedActionId; }
            set { _hitedActionId = value; }
        }

        private int _hitedEffectId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hitedEffectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int hitedEffectId
        {
            get { return _hitedEffectId; }
            set { _hitedEffectId = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

#pragma warning restore CS1591, CS0612, CS3021
