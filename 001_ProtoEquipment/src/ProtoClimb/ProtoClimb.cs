/*
 * Declares protobuf-net message contracts in the ProtoClimb namespace: plain classes whose
 * properties are bound to numbered protobuf fields, so instances can be written to and read from
 * the protobuf wire format. Small item types (PanelItem, RewardItem, RightItem, SweepRewardItem)
 * are embedded in the larger messages, and several messages also embed
 * ProtoGoodsCommon.TokenAndGoodsItem or ProtoCommon.ShapeItem from other namespaces. Every member
 * is optional. A value equal to its DefaultValue is left off the wire and comes back as the
 * field's initial value. Each class keeps its own IExtension slot, so fields it does not declare
 * can survive a read-then-write round trip. The classes only store values and run no logic, so
 * they impose no order of calls.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoClimb
{

    /// <summary>
    /// In this file PanelItem is carried only as the panelItem field of
    /// C0264_ClimbSweepRewardRespMessage. The contract Name is what schema tools see, while the
    /// wire itself carries only the tag numbers given below.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PanelItem")]
    public class PanelItem : IExtensible
    {
        /// <summary>
        /// Backing fields start at 0, false or null, which matches each property's DefaultValue. An
        /// instance read from an empty buffer therefore looks exactly like a newly constructed one.
        /// </summary>
        private int _curLayer;
        private int _battleScore;
        /// <summary>
        /// Stays null when the sender omitted tag 3, so readers must check it before touching its
        /// members.
        /// </summary>
        private ProtoGoodsCommon.TokenAndGoodsItem _goodsItem;
        private int _maxLayer;
        private int _remainResetCount;
        private int _maxResetCount;
        private int _moneyType;
        private int _money;
        private bool _canSweep;
        /// <summary>
        /// Holds this instance's unknown-field data. It stays null until protobuf-net or a caller
        /// asks for it with createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// TwosComplement writes a plain varint. With tag 1 the key byte is (1 &lt;&lt; 3) | 0 =
        /// 0x08, so curLayer = 300 is written as 08 AC 02. A negative value takes ten bytes in this
        /// format, and 0 is not written at all because it equals the DefaultValue.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"curLayer", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curLayer
        {
            get { return _curLayer; }
            // The setters accept any int without checks, so any range a value should keep is not
            // enforced by this class.
            set { _curLayer = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"battleScore", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int battleScore
        {
            get { return _battleScore; }
            set { _battleScore = value; }
        }

        /// <summary>
        /// A nested message is written length-delimited. The key is (3 &lt;&lt; 3) | 2 = 26 (0x1A),
        /// then the byte length, then the TokenAndGoodsItem's own fields. A null value writes
        /// nothing.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"goodsItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ProtoGoodsCommon.TokenAndGoodsItem goodsItem
        {
            get { return _goodsItem; }
            set { _goodsItem = value; }
        }

        [ProtoMember(4, IsRequired = false, Name=@"maxLayer", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int maxLayer
        {
            get { return _maxLayer; }
            set { _maxLayer = value; }
        }

        /// <summary>
        /// As with every int here, 0 is not sent. A receiver sees 0 whether the sender set it to 0
        /// or never touched it.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"remainResetCount", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int remainResetCount
        {
            get { return _remainResetCount; }
            set { _remainResetCount = value; }
        }

        [ProtoMember(6, IsRequired = false, Name=@"maxResetCount", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int maxResetCount
        {
            get { return _maxResetCount; }
            set { _maxResetCount = value; }
        }

        [ProtoMember(7, IsRequired = false, Name=@"moneyType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int moneyType
        {
            get { return _moneyType; }
            set { _moneyType = value; }
        }

        [ProtoMember(8, IsRequired = false, Name=@"money", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int money
        {
            get { return _money; }
            set { _money = value; }
        }

        /// <summary>
        /// The key is (9 &lt;&lt; 3) | 0 = 0x48, so true is written as 48 01. False is omitted as
        /// the default, so a reader cannot tell an explicit false from a missing field.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name=@"canSweep", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool canSweep
        {
            get { return _canSweep; }
            set { _canSweep = value; }
        }
        #region IExtensible

        /// <summary>
        /// The interface is implemented explicitly, so this method is reached only through an
        /// IExtensible reference. Extensible.GetExtensionObject takes the field by ref so it can
        /// create and store an extension the first time createIfMissing is true. Otherwise it
        /// returns the current value, which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion
    }

    /// <summary>
    /// In this file RewardItem is used only for the repeated rewardItems field of
    /// C0262_ClimbRewardRespMessage. All five of its members are varint ints with tags 1 to 5.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RewardItem")]
    public class RewardItem : IExtensible
    {
        private int _rewardId;
        private int _layer;
        private int _iconId;
        private int _state;
        private int _iconQuality;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"rewardId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rewardId
        {
            get { return _rewardId; }
            set { _rewardId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"layer", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int layer
        {
            get { return _layer; }
            set { _layer = value; }
        }

        [ProtoMember(3, IsRequired = false, Name=@"iconId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iconId
        {
            get { return _iconId; }
            set { _iconId = value; }
        }

        [ProtoMember(4, IsRequired = false, Name=@"state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// Tag 5 with varint wire type gives the key byte (5 &lt;&lt; 3) | 0 = 0x28.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"iconQuality", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iconQuality
        {
            get { return _iconQuality; }
            set { _iconQuality = value; }
        }
        #region IExtensible

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion
    }

    /// <summary>
    /// Fields and properties are interleaved here, but protobuf-net writes members in tag order,
    /// not declaration order. Moving members around in the source therefore changes nothing on the
    /// wire; only changing a tag number does.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RightItem")]
    public class RightItem : IExtensible
    {
        /// <summary>
        /// Initialised to string.Empty to match DefaultValue(""), so an absent name reads back as
        /// an empty string rather than null. The setter still accepts null, and neither null nor ""
        /// produces any bytes.
        /// </summary>
        private string _name = string.Empty;

        [ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _detail = string.Empty;

        [ProtoMember(2, IsRequired = false, Name = @"detail", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string detail
        {
            get { return _detail; }
            set { _detail = value; }
        }
        /// <summary>
        /// ShapeItem comes from the ProtoCommon namespace and is written length-delimited under key
        /// 0x1A. It remains null when tag 3 is absent.
        /// </summary>
        private ProtoCommon.ShapeItem _shapeItem;

        [ProtoMember(3, IsRequired = false, Name = @"shapeItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ProtoCommon.ShapeItem shapeItem
        {
            get { return _shapeItem; }
            set { _shapeItem = value; }
        }
        private IExtension extensionObject;
        #region IExtensible

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion
    }

    /// <summary>
    /// C0261_ClimbRewardPanelRespMessage repeats id and rewardId, but at tags 4 and 5 instead of 1
    /// and 2. Values must therefore be copied between the two types by property, never by reusing
    /// raw bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0261_ClimbRewardPanelReqMessage")]
    public class C0261_ClimbRewardPanelReqMessage : IExtensible
    {
        private int _id;
        private int _rewardId;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"rewardId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rewardId
        {
            get { return _rewardId; }
            set { _rewardId = value; }
        }
        #region IExtensible

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion
    }

    [Serializable, ProtoContract(Name = @"C0261_ClimbRewardPanelRespMessage")]
    public class C0261_ClimbRewardPanelRespMessage : IExtensible
    {
        /// <summary>
        /// The string defaults to empty so that a reply lacking tag 1 still yields a non-null desc.
        /// </summary>
        private string _desc = string.Empty;

        [ProtoMember(1, IsRequired = false, Name = @"desc", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        private ProtoGoodsCommon.TokenAndGoodsItem _goodsItem;

        [ProtoMember(2, IsRequired = false, Name = @"goodsItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ProtoGoodsCommon.TokenAndGoodsItem goodsItem
        {
            get { return _goodsItem; }
            set { _goodsItem = value; }
        }
        /// <summary>
        /// Tag 3 as a varint bool gives key 0x18. A false here is indistinguishable from an omitted
        /// field.
        /// </summary>
        private bool _canAward;

        [ProtoMember(3, IsRequired = false, Name = @"canAward", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool canAward
        {
            get { return _canAward; }
            set { _canAward = value; }
        }
        /// <summary>
        /// id sits at tag 4 here, after the descriptive fields, unlike the request where it is tag
        /// 1.
        /// </summary>
        private int _id;

        [ProtoMember(4, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _rewardId;

        [ProtoMember(5, IsRequired = false, Name = @"rewardId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rewardId
        {
            get { return _rewardId; }
            set { _rewardId = value; }
        }
        private IExtension extensionObject;
        #region IExtensible

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion
    }

    /// <summary>
    /// This message has the same two fields and tags as C0261_ClimbRewardPanelReqMessage. The two
    /// encode to identical bytes for identical values, so only the surrounding framing can tell
    /// them apart.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0262_ClimbRewardReqMessage")]
    public class C0262_ClimbRewardReqMessage : IExtensible
    {
        private int _id;
        private int _rewardId;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"rewardId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rewardId
        {
            get { return _rewardId; }
            set { _rewardId = value; }
        }
        #region IExtensible

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion
    }

    [Serializable, ProtoContract(Name = @"C0262_ClimbRewardRespMessage")]
    public class C0262_ClimbRewardRespMessage : IExtensible
    {
        /// <summary>
        /// Fields are declared in tag order here, but that order has no effect on the encoding.
        /// </summary>
        private int _type;
        private string _info = string.Empty;
        /// <summary>
        /// The list is created once and never replaced. With no setter, protobuf-net fills this
        /// same list by adding one RewardItem for each repeated tag-3 record. It is never null, and
        /// an empty list writes nothing and reads back empty. Reading into an instance that already
        /// holds items appends to them instead of clearing them.
        /// </summary>
        private readonly List<RewardItem> _rewardItems = new List<RewardItem>();
        private RightItem _rightItem;
        private int _id;
        private int _rewardId;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// Each element goes out as its own length-delimited record with key 0x1A. Three
        /// RewardItems produce three 0x1A records in list order, and a reader rebuilds the list in
        /// that same order.
        /// </summary>
        [ProtoMember(3, Name=@"rewardItems", DataFormat = DataFormat.Default)]
        public List<RewardItem> rewardItems
        {
            get { return _rewardItems; }
        }

        /// <summary>
        /// A single nested RightItem under key (4 &lt;&lt; 3) | 2 = 0x22. It is null if the sender
        /// did not include it.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"rightItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public RightItem rightItem
        {
            get { return _rightItem; }
            set { _rightItem = value; }
        }

        /// <summary>
        /// In this response id and rewardId use tags 5 and 6, unlike tags 1 and 2 in
        /// C0262_ClimbRewardReqMessage.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(6, IsRequired = false, Name=@"rewardId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rewardId
        {
            get { return _rewardId; }
            set { _rewardId = value; }
        }
        #region IExtensible

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion
    }

    /// <summary>
    /// The whole body is the key byte 08 followed by the varint id. When id is 0 the body is zero
    /// bytes long.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0263_ClimbSweepReqMessage")]
    public class C0263_ClimbSweepReqMessage : IExtensible
    {
        private int _id;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        #region IExtensible

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion
    }

    /// <summary>
    /// Eight independent optional fields. The class does not tie beginLayer to endLayer or
    /// remainTime to time, so any relation between them is up to whoever fills the message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0263_ClimbSweepRespMessage")]
    public class C0263_ClimbSweepRespMessage : IExtensible
    {
        private int _beginLayer;
        private int _endLayer;
        /// <summary>
        /// remainTime and time are bare ints with no unit or range checked here.
        /// </summary>
        private int _remainTime;
        private int _time;
        private bool _canAward;
        private int _moneyType;
        private int _money;
        private int _id;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"beginLayer", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int beginLayer
        {
            get { return _beginLayer; }
            set { _beginLayer = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"endLayer", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int endLayer
        {
            get { return _endLayer; }
            set { _endLayer = value; }
        }

        [ProtoMember(3, IsRequired = false, Name=@"remainTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int remainTime
        {
            get { return _remainTime; }
            set { _remainTime = value; }
        }

        [ProtoMember(4, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int time
        {
            get { return _time; }
            set { _time = value; }
        }

        [ProtoMember(5, IsRequired = false, Name=@"canAward", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool canAward
        {
            get { return _canAward; }
            set { _canAward = value; }
        }

        [ProtoMember(6, IsRequired = false, Name=@"moneyType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int moneyType
        {
            get { return _moneyType; }
            set { _moneyType = value; }
        }

        [ProtoMember(7, IsRequired = false, Name=@"money", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int money
        {
            get { return _money; }
            set { _money = value; }
        }

        [ProtoMember(8, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        #region IExtensible

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion
    }

    /// <summary>
    /// Two varint fields at tags 1 and 2. A message with both set to 0 serializes to an empty body.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0264_ClimbSweepRewardReqMessage")]
    public class C0264_ClimbSweepRewardReqMessage : IExtensible
    {
        private int _type;
        private int _id;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        #region IExtensible

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion
    }

    [Serializable, ProtoContract(Name = @"C0264_ClimbSweepRewardRespMessage")]
    public class C0264_ClimbSweepRewardRespMessage : IExtensible
    {
        /// <summary>
        /// Same getter-only pattern as rewardItems: the readonly list is filled in place during
        /// reading, one SweepRewardItem per tag-1 record, in wire order.
        /// </summary>
        private readonly List<SweepRewardItem> _items = new List<SweepRewardItem>();

        [ProtoMember(1, Name=@"items", DataFormat = DataFormat.Default)]
        public List<SweepRewardItem> items
        {
            get { return _items; }
        }
        /// <summary>
        /// totalItem is a separate TokenAndGoodsItem at tag 2. Nothing in this class computes it
        /// from the items list or checks that it matches them.
        /// </summary>
        private ProtoGoodsCommon.TokenAndGoodsItem _totalItem;

        [ProtoMember(2, IsRequired = false, Name = @"totalItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ProtoGoodsCommon.TokenAndGoodsItem totalItem
        {
            get { return _totalItem; }
            set { _totalItem = value; }
        }
        /// <summary>
        /// This field embeds a whole PanelItem, with all nine of its fields, under key 0x1A. When
        /// it is absent the property is null, not an empty PanelItem.
        /// </summary>
        private PanelItem _panelItem;

        [ProtoMember(3, IsRequired = false, Name = @"panelItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PanelItem panelItem
        {
            get { return _panelItem; }
            set { _panelItem = value; }
        }
        private int _id;

        [ProtoMember(4, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;
        #region IExtensible

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion
    }

    /// <summary>
    /// Pairs a layer number with one TokenAndGoodsItem. It is the element type of
    /// C0264_ClimbSweepRewardRespMessage.items.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SweepRewardItem")]
    public class SweepRewardItem : IExtensible
    {
        private int _layer;
        /// <summary>
        /// Stays null if the element was sent without tag 2, even when layer is set.
        /// </summary>
        private ProtoGoodsCommon.TokenAndGoodsItem _goodsItem;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"layer", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int layer
        {
            get { return _layer; }
            set { _layer = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"goodsItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ProtoGoodsCommon.TokenAndGoodsItem goodsItem
        {
            get { return _goodsItem; }
            set { _goodsItem = value; }
        }
        #region IExtensible

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion
    }

    /// <summary>
    /// Six optional fields, of which only goodsItem is a nested message. The rest are varints that
    /// read back as 0 when absent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0265_ClimbResultNotifyMessage")]
    public class C0265_ClimbResultNotifyMessage : IExtensible
    {
        private int _type;
        private ProtoGoodsCommon.TokenAndGoodsItem _goodsItem;
        private int _curLayer;
        private int _maxLayer;
        /// <summary>
        /// continueWaitTime is an untyped int with no unit enforced here.
        /// </summary>
        private int _continueWaitTime;
        private int _id;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"goodsItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ProtoGoodsCommon.TokenAndGoodsItem goodsItem
        {
            get { return _goodsItem; }
            set { _goodsItem = value; }
        }

        [ProtoMember(3, IsRequired = false, Name=@"curLayer", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curLayer
        {
            get { return _curLayer; }
            set { _curLayer = value; }
        }

        [ProtoMember(4, IsRequired = false, Name=@"maxLayer", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int maxLayer
        {
            get { return _maxLayer; }
            set { _maxLayer = value; }
        }

        [ProtoMember(5, IsRequired = false, Name=@"continueWaitTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int continueWaitTime
        {
            get { return _continueWaitTime; }
            set { _continueWaitTime = value; }
        }

        [ProtoMember(6, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        #region IExtensible

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion
    }

    /// <summary>
    /// The contract declares no fields, so a fresh instance serializes to zero bytes. An empty
    /// payload carries no type information of its own, so whatever reads it must already know to
    /// expect this type.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0266_ClimbContinueReqMessage")]
    public class C0266_ClimbContinueReqMessage : IExtensible
    {
        /// <summary>
        /// Even with no declared fields, unknown tags received from a peer can still be kept here
        /// and written back out.
        /// </summary>
        private IExtension extensionObject;
        #region IExtensible

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion
    }

    /// <summary>
    /// Three varints at tags 1 to 3. A notification with all of them 0 has an empty body.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0267_ClimbLayerInfoNotifyMessage")]
    public class C0267_ClimbLayerInfoNotifyMessage : IExtensible
    {
        private int _time;
        private int _curLayer;
        private int _id;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int time
        {
            get { return _time; }
            set { _time = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"curLayer", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curLayer
        {
            get { return _curLayer; }
            set { _curLayer = value; }
        }

        [ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        #region IExtensible

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion
    }

    /// <summary>
    /// C0268_ClimbReqMessage, C0263_ClimbSweepReqMessage and C0269_ClimbResetReqMessage all use a
    /// single id at tag 1. For the same id the three produce identical bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0268_ClimbReqMessage")]
    public class C0268_ClimbReqMessage : IExtensible
    {
        private int _id;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        #region IExtensible

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion
    }

    /// <summary>
    /// C0269_ClimbResetReqMessage has the same layout as C0268_ClimbReqMessage. Only the type
    /// chosen by the reader decides which class the bytes become.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0269_ClimbResetReqMessage")]
    public class C0269_ClimbResetReqMessage : IExtensible
    {
        private int _id;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        #region IExtensible

        /// <summary>
        /// As in every class here, the extension slot belongs to this instance alone. It is created
        /// lazily only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion
    }

}
