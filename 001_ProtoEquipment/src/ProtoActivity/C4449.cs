/*
 * Defines protobuf-net message contracts: request, response and notify classes plus the item
 * classes that they nest in lists. Each class only holds data. protobuf-net reads and writes each
 * property under its ProtoMember tag number. Each field initializer matches its
 * DefaultValueAttribute, so values equal to the default stay off the wire. Lists have no setter
 * and are filled in place when a message is read. Nested message members stay null until set or
 * read. Every class implements IExtensible, so fields under tags it does not declare are kept in a
 * per-instance extension object and written back out on reserialization.
 */
namespace ProtoActivity
{

    /// <summary>
    /// Holds one string, a repeated string list and two ints under tags 1 to 4. The tag numbers,
    /// not the property names or their order, identify each field on the wire, so renumbering a
    /// member breaks compatibility with bytes written under the old number.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "AnswerQuestionItem")]
    [System.Serializable]
    public class AnswerQuestionItem : ProtoBuf.IExtensible
    {
        /// <summary>
        /// The initializer must equal the DefaultValueAttribute value. protobuf-net skips writing a
        /// member whose value equals its declared default, so if the two differed, an omitted field
        /// would read back as the initializer instead of the value that was actually held.
        /// </summary>
        private string _subject = "";
        /// <summary>
        /// Strings are written length-delimited. With tag 1 the key byte is 0x0A, so subject "ab"
        /// encodes as 0A 02 61 62. An empty string equals the default and is not written at all.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "subject", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string subject
        {
            get { return _subject; }
            set { _subject = value; }
        }

        /// <summary>
        /// This list has no setter, so on read protobuf-net adds each incoming element to this
        /// existing instance. Merging bytes into an object that already holds entries therefore
        /// appends to them instead of replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _resultOpt = new global::System.Collections.Generic.List<string>();
        /// <summary>
        /// Repeated strings are not packed. Each element is written as its own tag-2 entry (key
        /// 0x12) in list order, with duplicates kept. An empty list writes nothing and reads back
        /// as an empty list, never null.
        /// </summary>
        [ProtoBuf.ProtoMember(2, Name = "resultOpt", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> resultOpt
        {
            get { return _resultOpt; }
        }

        private int _doubleReward = default(int);
        /// <summary>
        /// TwosComplement writes a plain varint. 0 is omitted as the default, and 300 becomes the
        /// key 0x18 followed by AC 02. A negative value takes ten bytes because it is sign-extended
        /// to 64 bits.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = "doubleReward", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int doubleReward
        {
            get { return _doubleReward; }
            set { _doubleReward = value; }
        }

        private int _rightSolution = default(int);
        /// <summary>
        /// As with every int member here, a value of 0 is never written, so a reader cannot tell an
        /// explicit 0 from a field that was left out.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = "rightSolution", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int rightSolution
        {
            get { return _rightSolution; }
            set { _rightSolution = value; }
        }
        /// <summary>
        /// Holds the raw fields whose tags this class does not declare. It stays null until
        /// protobuf-net requests it with createIfMissing set to true.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through
        /// IExtensible. Extensible.GetExtensionObject creates the buffer through the ref on first
        /// need, which lets unknown fields survive a read-then-write round trip.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #region AnswerHelpMessage

    /// <summary>
    /// Declares no members, so an instance serializes to zero bytes and its type is its whole
    /// content. Any fields a sender includes are kept only in the extension object.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "C0460_AnswerHelpReqMessage")]
    [System.Serializable]
    public class C0460_AnswerHelpReqMessage : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion

    /// <summary>
    /// Holds a single int under tag 1. A rewardId of 0 produces an empty payload, the same bytes as
    /// an instance that was never assigned.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "C0466_ActivityReactiveRewardReqMessage")]
    [System.Serializable]
    public class C0466_ActivityReactiveRewardReqMessage : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Encoded as key 0x08 plus a varint, so rewardId 5 becomes 08 05.
        /// </summary>
        private int _rewardId = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "rewardId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int rewardId
        {
            get { return _rewardId; }
            set { _rewardId = value; }
        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries state, rewardId and errorInfo under tags 1 to 3. Defaults are not sent, so a reply
    /// with state 0 and an empty errorInfo carries neither field, and the reader sees the
    /// initializer values.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "C0466_ActivityReactiveRewardRespMessage")]
    [System.Serializable]
    public class C0466_ActivityReactiveRewardRespMessage : ProtoBuf.IExtensible
    {
        /// <summary>
        /// The int is stored as received. This class attaches no meaning to particular state values
        /// and does no range check.
        /// </summary>
        private int _state = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        private int _rewardId = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = "rewardId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int rewardId
        {
            get { return _rewardId; }
            set { _rewardId = value; }
        }

        /// <summary>
        /// Field 3 is length-delimited (key 0x1A). Assigning null leaves the field out just as an
        /// empty string does, but the reader then gets "" from the initializer, not null.
        /// </summary>
        private string _errorInfo = "";
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = "errorInfo", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string errorInfo
        {
            get { return _errorInfo; }
            set { _errorInfo = value; }
        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #region ActivityMessage

    /// <summary>
    /// Five fields under tags 1 to 5: four ints as varints and activityName as a length-delimited
    /// string. Tag order matches declaration order here, but only the numbers matter on the wire.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "C0467_ActivityStartNotifyMessage")]
    [System.Serializable]
    public class C0467_ActivityStartNotifyMessage : ProtoBuf.IExtensible
    {
        /// <summary>
        /// The same tag and encoding as activityId in the stop notification and the info request,
        /// so one id value produces the same bytes 08 followed by the varint in all three.
        /// </summary>
        private int _activityId = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "activityId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int activityId
        {
            get { return _activityId; }
            set { _activityId = value; }
        }
        private int _activityType = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = "activityType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int activityType
        {
            get { return _activityType; }
            set { _activityType = value; }
        }
        private string _activityName = "";
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = "activityName", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string activityName
        {
            get { return _activityName; }
            set { _activityName = value; }
        }
        /// <summary>
        /// An int that the class stores without lookup or validation. A 0 is not sent and reads
        /// back as 0.
        /// </summary>
        private int _activityIconId = default(int);
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = "activityIconId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int activityIconId
        {
            get { return _activityIconId; }
            set { _activityIconId = value; }
        }
        /// <summary>
        /// Stored as a plain int with no unit conversion in this class. A negative value is legal
        /// on the wire but costs ten bytes.
        /// </summary>
        private int _activityRemainingTime = default(int);
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = "activityRemainingTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int activityRemainingTime
        {
            get { return _activityRemainingTime; }
            set { _activityRemainingTime = value; }
        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only activityId at tag 1. With an id of 0 the encoded message is empty.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "C0468_ActivityStopNotifyMessage")]
    [System.Serializable]
    public class C0468_ActivityStopNotifyMessage : ProtoBuf.IExtensible
    {
        private int _activityId = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "activityId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int activityId
        {
            get { return _activityId; }
            set { _activityId = value; }
        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion

    #region ActivityInfoMessage

    /// <summary>
    /// A request carrying only activityId at tag 1, encoded like the other activityId members in
    /// this namespace.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "C0469_ActivityInfoReqMessage")]
    [System.Serializable]
    public class C0469_ActivityInfoReqMessage : ProtoBuf.IExtensible
    {
        private int _activityId = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "activityId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int activityId
        {
            get { return _activityId; }
            set { _activityId = value; }
        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares only errorInfo at tag 1. Anything a sender puts under other tags lands in the
    /// extension object, untouched by the properties.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "C0469_ActivityInfoRespMessage")]
    [System.Serializable]
    public class C0469_ActivityInfoRespMessage : ProtoBuf.IExtensible
    {
        private string _errorInfo = "";
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "errorInfo", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string errorInfo
        {
            get { return _errorInfo; }
            set { _errorInfo = value; }
        }

        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #region General_

    /// <summary>
    /// The largest message here. It holds a repeated nested item list at tag 1, strings, ints and a
    /// bool at tags 2, 3 and 5 to 11, and nested messages at tags 4, 12 and 13. Each nested member
    /// defaults to null and is written only when set.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "C0490_ActivityDpsPanelNotifyMessage")]
    [System.Serializable]
    public class C0490_ActivityDpsPanelNotifyMessage : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each ActivityDpsPanelItem is written as its own length-prefixed tag-1 entry, in list
        /// order. On read, the entries are appended to this list in the order they arrive.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ActivityDpsPanelItem> _item = new global::System.Collections.Generic.List<ActivityDpsPanelItem>();
        [ProtoBuf.ProtoMember(1, Name = "item", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ActivityDpsPanelItem> item
        {
            get { return _item; }
        }

        /// <summary>
        /// The value is copied in as given; null and "" both result in no tag-2 field being
        /// written.
        /// </summary>
        private string _bossName = "";
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = "bossName", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string bossName
        {
            get { return _bossName; }
            set { _bossName = value; }
        }
        private int _bossLevel = default(int);
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = "bossLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int bossLevel
        {
            get { return _bossLevel; }
            set { _bossLevel = value; }
        }
        /// <summary>
        /// DefaultValueAttribute(null) matches the null initializer. When null, the field is
        /// skipped. After a read it stays null unless tag 4 was present, so callers need a null
        /// check before using it.
        /// </summary>
        private ProtoCommon.ShapeItem _bossShape = default(ProtoCommon.ShapeItem);
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = "bossShape", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public ProtoCommon.ShapeItem bossShape
        {
            get { return _bossShape; }
            set { _bossShape = value; }
        }

        private string _activityName = "";
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = "activityName", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string activityName
        {
            get { return _activityName; }
            set { _activityName = value; }
        }
        /// <summary>
        /// Bools use varint 0 or 1. false is the default and is never written, so only true appears
        /// on the wire, as key 0x30 followed by 01.
        /// </summary>
        private bool _open = default(bool);
        [ProtoBuf.ProtoMember(6, IsRequired = false, Name = "open", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool open
        {
            get { return _open; }
            set { _open = value; }
        }

        /// <summary>
        /// openDate is carried as a free-form string. This class does no parsing or format checking
        /// on it.
        /// </summary>
        private string _openDate = "";
        [ProtoBuf.ProtoMember(7, IsRequired = false, Name = "openDate", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string openDate
        {
            get { return _openDate; }
            set { _openDate = value; }
        }

        /// <summary>
        /// Stored as a plain int with no unit conversion in this class. A value of 0 is omitted
        /// from the output.
        /// </summary>
        private int _countdown = default(int);
        [ProtoBuf.ProtoMember(8, IsRequired = false, Name = "countdown", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int countdown
        {
            get { return _countdown; }
            set { _countdown = value; }
        }
        private int _activityId = default(int);
        [ProtoBuf.ProtoMember(9, IsRequired = false, Name = "activityId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int activityId
        {
            get { return _activityId; }
            set { _activityId = value; }
        }
        /// <summary>
        /// An int under tag 10; its key byte is (10 &lt;&lt; 3) | 0 = 0x50.
        /// </summary>
        private int _scale = default(int);
        [ProtoBuf.ProtoMember(10, IsRequired = false, Name = "scale", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int scale
        {
            get { return _scale; }
            set { _scale = value; }
        }

        /// <summary>
        /// A length-delimited string under tag 11, with key byte 0x5A.
        /// </summary>
        private string _detail = "";
        [ProtoBuf.ProtoMember(11, IsRequired = false, Name = "detail", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string detail
        {
            get { return _detail; }
            set { _detail = value; }
        }

        /// <summary>
        /// A nested message under tag 12, null until assigned or read. Readers must handle null
        /// when the sender did not include it.
        /// </summary>
        private ProtoCommon.PointItem _point = default(ProtoCommon.PointItem);
        [ProtoBuf.ProtoMember(12, IsRequired = false, Name = "point", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public ProtoCommon.PointItem point
        {
            get { return _point; }
            set { _point = value; }
        }

        /// <summary>
        /// Tags up to 15 fit a one-byte key, so this length-delimited field starts with (13
        /// &lt;&lt; 3) | 2 = 0x6A, followed by the nested message's byte length.
        /// </summary>
        private ProtoGoodsCommon.TokenAndGoodsItem _killRewardItems = default(ProtoGoodsCommon.TokenAndGoodsItem);
        [ProtoBuf.ProtoMember(13, IsRequired = false, Name = "killRewardItems", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public ProtoGoodsCommon.TokenAndGoodsItem killRewardItems
        {
            get { return _killRewardItems; }
            set { _killRewardItems = value; }
        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares tags 1 and 3 only. An incoming field under tag 2 maps to no property and is kept in
    /// the extension object. Adding a member under tag 2 would change how such bytes are read.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "ActivityDpsPanelItem")]
    [System.Serializable]
    public class ActivityDpsPanelItem : ProtoBuf.IExtensible
    {
        /// <summary>
        /// A varint under tag 1; 0 is not written.
        /// </summary>
        private int _begin = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "begin", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int begin
        {
            get { return _begin; }
            set { _begin = value; }
        }

        /// <summary>
        /// A nested message under tag 3, left null when absent. An item with begin 0 and no
        /// rewardItems encodes to zero bytes.
        /// </summary>
        private ProtoGoodsCommon.TokenAndGoodsItem _rewardItems = default(ProtoGoodsCommon.TokenAndGoodsItem);
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = "rewardItems", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public ProtoGoodsCommon.TokenAndGoodsItem rewardItems
        {
            get { return _rewardItems; }
            set { _rewardItems = value; }
        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a repeated list of rank items at tag 1, myRank at tag 2, two strings at tags 3 and 4,
    /// and a bool at tag 5.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "C0491_ActivityDpsHurtRankNotifyMessage")]
    [System.Serializable]
    public class C0491_ActivityDpsHurtRankNotifyMessage : ProtoBuf.IExtensible
    {
        /// <summary>
        /// This list is appended to on read and never replaced. Entries keep the order in which the
        /// sender wrote them; this class does no sorting.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ActivityDpsHurtRankItem> _items = new global::System.Collections.Generic.List<ActivityDpsHurtRankItem>();
        [ProtoBuf.ProtoMember(1, Name = "items", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ActivityDpsHurtRankItem> items
        {
            get { return _items; }
        }

        /// <summary>
        /// A plain int with no range check. Because 0 is not written, a receiver sees 0 both when
        /// it was sent and when it was omitted.
        /// </summary>
        private int _myRank = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = "myRank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int myRank
        {
            get { return _myRank; }
            set { _myRank = value; }
        }
        /// <summary>
        /// hurtValue and hurtPercent travel as strings, so this class applies no numeric range,
        /// rounding or overflow rules to them. Their text form is entirely the sender's.
        /// </summary>
        private string _hurtValue = "";
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = "hurtValue", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string hurtValue
        {
            get { return _hurtValue; }
            set { _hurtValue = value; }
        }
        private string _hurtPercent = "";
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = "hurtPercent", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string hurtPercent
        {
            get { return _hurtPercent; }
            set { _hurtPercent = value; }
        }
        /// <summary>
        /// Bool under tag 5. Only true is written (key 0x28 followed by 01).
        /// </summary>
        private bool _close = default(bool);
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = "close", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool close
        {
            get { return _close; }
            set { _close = value; }
        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three strings under tags 1 to 3. An item with all three empty encodes to zero bytes, yet it
    /// still counts as a list entry: the parent writes 0A 00 for it, and the reader adds an item
    /// holding empty strings.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "ActivityDpsHurtRankItem")]
    [System.Serializable]
    public class ActivityDpsHurtRankItem : ProtoBuf.IExtensible
    {
        private string _roleName = "";
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "roleName", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string roleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }
        private string _hurtValue = "";
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = "hurtValue", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string hurtValue
        {
            get { return _hurtValue; }
            set { _hurtValue = value; }
        }
        private string _hurtPercent = "";
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = "hurtPercent", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string hurtPercent
        {
            get { return _hurtPercent; }
            set { _hurtPercent = value; }
        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no members, so it serializes to zero bytes. Sending the message type alone forms
    /// the request.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "C0492_ActivityDpsInspireReqMessage")]
    [System.Serializable]
    public class C0492_ActivityDpsInspireReqMessage : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds an int result, a string info, a nested triggerTimesItem and a string buffDetail under
    /// tags 1 to 4. Only members that differ from their defaults are written.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "C0492_ActivityDpsInspireRespMessage")]
    [System.Serializable]
    public class C0492_ActivityDpsInspireRespMessage : ProtoBuf.IExtensible
    {
        /// <summary>
        /// The int is kept as sent. This class gives no meaning to particular result values, and a
        /// result of 0 is not written.
        /// </summary>
        private int _result = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private string _info = "";
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = "info", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// The nested message stays null unless tag 3 was present or it was assigned, so readers
        /// need a null check.
        /// </summary>
        private ProtoCommon.TriggerTimesItem _triggerTimesItem = default(ProtoCommon.TriggerTimesItem);
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = "triggerTimesItem", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public ProtoCommon.TriggerTimesItem triggerTimesItem
        {
            get { return _triggerTimesItem; }
            set { _triggerTimesItem = value; }
        }

        private string _buffDetail = "";
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = "buffDetail", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string buffDetail
        {
            get { return _buffDetail; }
            set { _buffDetail = value; }
        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// items is declared first but carries tag 2, while curPercentHp carries tag 1. protobuf-net
    /// orders members by tag number, so curPercentHp is written before the list regardless of
    /// declaration order.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "C0493_ActivityDpsRewardInfoNotify")]
    [System.Serializable]
    public class C0493_ActivityDpsRewardInfoNotify : ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<ActivityDpsRewardInfoItem> _items = new global::System.Collections.Generic.List<ActivityDpsRewardInfoItem>();
        [ProtoBuf.ProtoMember(2, Name = "items", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ActivityDpsRewardInfoItem> items
        {
            get { return _items; }
        }

        /// <summary>
        /// An int stored without clamping. Values outside 0 to 100 pass through unchanged.
        /// </summary>
        private int _curPercentHp = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "curPercentHp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int curPercentHp
        {
            get { return _curPercentHp; }
            set { _curPercentHp = value; }
        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two ints under tags 1 and 2. An item with both set to 0 encodes to zero bytes but still
    /// appears as an entry in the parent's list.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "ActivityDpsRewardInfoItem")]
    [System.Serializable]
    public class ActivityDpsRewardInfoItem : ProtoBuf.IExtensible
    {
        private int _percentHP = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "percentHP", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int percentHP
        {
            get { return _percentHP; }
            set { _percentHP = value; }
        }
        private int _iconId = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = "iconId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iconId
        {
            get { return _iconId; }
            set { _iconId = value; }
        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion

    /// <summary>
    /// Fourteen fields under contiguous tags 1 to 14: ints as varints, strings as length-delimited
    /// fields and one bool. Keys for all of these tags fit in one byte; a member at tag 16 or above
    /// would need a two-byte key.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "GameFunctionDataItem")]
    [System.Serializable]
    public class GameFunctionDataItem : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both ids are stored as given. The class does not check that subFunctionId relates to
        /// functionId.
        /// </summary>
        private int _functionId = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "functionId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int functionId
        {
            get { return _functionId; }
            set { _functionId = value; }
        }

        private int _subFunctionId = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = "subFunctionId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int subFunctionId
        {
            get { return _subFunctionId; }
            set { _subFunctionId = value; }
        }

        private string _functionName = "";
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = "functionName", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string functionName
        {
            get { return _functionName; }
            set { _functionName = value; }
        }

        private int _iconId = default(int);
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = "iconId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iconId
        {
            get { return _iconId; }
            set { _iconId = value; }
        }
        private int _flyType = default(int);
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = "flyType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int flyType
        {
            get { return _flyType; }
            set { _flyType = value; }
        }

        /// <summary>
        /// des and closeDes are independent strings under tags 6 and 7. Either can be empty, and an
        /// empty one is omitted from the output.
        /// </summary>
        private string _des = "";
        [ProtoBuf.ProtoMember(6, IsRequired = false, Name = "des", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string des
        {
            get { return _des; }
            set { _des = value; }
        }

        private string _closeDes = "";
        [ProtoBuf.ProtoMember(7, IsRequired = false, Name = "closeDes", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string closeDes
        {
            get { return _closeDes; }
            set { _closeDes = value; }
        }

        /// <summary>
        /// A plain int under tag 8. The class defines no set of allowed state values.
        /// </summary>
        private int _state = default(int);
        [ProtoBuf.ProtoMember(8, IsRequired = false, Name = "state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        private int _index = default(int);
        [ProtoBuf.ProtoMember(9, IsRequired = false, Name = "index", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// Bool under tag 10. Only true is written, as key 0x50 followed by 01.
        /// </summary>
        private bool _showUnlockUI = default(bool);
        [ProtoBuf.ProtoMember(10, IsRequired = false, Name = "showUnlockUI", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool showUnlockUI
        {
            get { return _showUnlockUI; }
            set { _showUnlockUI = value; }
        }
        private int _flyData = default(int);
        [ProtoBuf.ProtoMember(11, IsRequired = false, Name = "flyData", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int flyData
        {
            get { return _flyData; }
            set { _flyData = value; }
        }
        /// <summary>
        /// x, y and fakeY are separate ints under tags 12 to 14, with keys 0x60, 0x68 and 0x70. A 0
        /// coordinate is not written and reads back as 0.
        /// </summary>
        private int _x = default(int);
        [ProtoBuf.ProtoMember(12, IsRequired = false, Name = "x", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int x
        {
            get { return _x; }
            set { _x = value; }
        }
        private int _y = default(int);
        [ProtoBuf.ProtoMember(13, IsRequired = false, Name = "y", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int y
        {
            get { return _y; }
            set { _y = value; }
        }
        private int _fakeY = default(int);
        [ProtoBuf.ProtoMember(14, IsRequired = false, Name = "fakeY", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int fakeY
        {
            get { return _fakeY; }
            set { _fakeY = value; }
        }
        /// <summary>
        /// Per-instance storage for unknown fields, created on demand through GetExtensionObject
        /// below.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
