/*
 * Declares the protobuf-net wire contracts for partnership tasks and partner tribes: request
 * messages that a sender fills and serializes, response messages that are read back, and nested
 * item types that the responses embed. Each class only stores data, and values enter through
 * setters or the deserializer and leave through getters. The C1860 panel response holds a list of
 * tribe base items, and each of those holds an active item, a list of partner items and a prestige
 * item. The C1852 task response holds a task-count item. Every class implements IExtensible, so
 * fields this contract does not declare are kept on read and written back on re-serialization.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace ProtoPartnership
{
    /// <summary>
    /// Describes one partnership task. The ProtoMember tag numbers, not the property names or
    /// declaration order, identify each field on the wire, so changing a tag breaks compatibility
    /// with any peer still using the old number.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PartnershipTaskItem")]
    public class PartnershipTaskItem : IExtensible
    {
        private int _id;
        /// <summary>
        /// Starts as string.Empty to match DefaultValue(""), so a task read without a name field
        /// has an empty name rather than null.
        /// </summary>
        private string _name = string.Empty;
        private int _type;
        private int _quality;
        private int _secondLength;
        private int _haveSecondLength;
        private int _tribeId;
        /// <summary>
        /// Readonly and exposed without a setter, so protobuf-net fills this list in place during
        /// deserialization. Deserializing into an existing instance appends to whatever the list
        /// already holds and does not replace it.
        /// </summary>
        private readonly List<int> _recommend = new List<int>();
        /// <summary>
        /// Stays null whenever the reward field is absent, so callers must null-check before
        /// reading the reward's contents.
        /// </summary>
        private ProtoGoodsCommon.TokenAndGoodsLiteItem _reward = null;
        private int _openPrestigeLevel;
        private readonly List<int> _usePartner = new List<int>();
        private int _selfPrestigeLevel;
        private int _score;
        /// <summary>
        /// Holds the unknown-field buffer for IExtensible. It is created lazily by
        /// GetExtensionObject and is not touched by any property here.
        /// </summary>
        private IExtension extensionObject;

        public PartnershipTaskItem() { }

        /// <summary>
        /// TwosComplement writes the int as a plain varint. For example, 5 takes one byte, while
        /// any negative value takes ten bytes, which is legal but costly. DefaultValue(0) lets the
        /// serializer skip the field when it is 0, so a sent 0 and an absent field read back the
        /// same.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"secondLength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int secondLength
        {
            get { return _secondLength; }
            set { _secondLength = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = @"haveSecondLength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int haveSecondLength
        {
            get { return _haveSecondLength; }
            set { _haveSecondLength = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"tribeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int tribeId
        {
            get { return _tribeId; }
            set { _tribeId = value; }
        }

        /// <summary>
        /// A repeated field without IsPacked, so each element is written with its own tag. For
        /// example, a list of three ids produces three tagged varints. An empty list writes nothing
        /// and reads back as an empty list.
        /// </summary>
        [ProtoMember(8, Name = @"recommend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> recommend
        {
            get { return _recommend; }
        }

        /// <summary>
        /// An embedded message from the ProtoGoodsCommon contract, written length-delimited under
        /// tag 9. DefaultValue(null) means the field is not written when the reward is unset.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public ProtoGoodsCommon.TokenAndGoodsLiteItem reward
        {
            get { return _reward; }
            set { _reward = value; }
        }

        /// <summary>
        /// Tag numbers continue at 11 after 9 in this class. Any new field must take a number not
        /// already assigned here, so it is not read as an existing field.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name = @"openPrestigeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int openPrestigeLevel
        {
            get { return _openPrestigeLevel; }
            set { _openPrestigeLevel = value; }
        }

        /// <summary>
        /// Filled in place like recommend, and written unpacked under tag 12, one entry per
        /// element.
        /// </summary>
        [ProtoMember(12, Name = @"usePartner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> usePartner
        {
            get { return _usePartner; }
        }

        [ProtoMember(13, IsRequired = false, Name = @"selfPrestigeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int selfPrestigeLevel
        {
            get { return _selfPrestigeLevel; }
            set { _selfPrestigeLevel = value; }
        }

        /// <summary>
        /// Shares the name score with PartnershipQualityScoreItem.score, but the two are separate
        /// fields of separate messages with no link in this code.
        /// </summary>
        [ProtoMember(14, IsRequired = false, Name = @"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }

        /// <summary>
        /// Implemented explicitly, so it is reachable only through the IExtensible interface. When
        /// createIfMissing is false and no unknown fields were read, the helper can return null,
        /// and when it is true it allocates the buffer into extensionObject through the ref
        /// parameter.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Groups the scores for partnership probability: two flat integers plus a list of per-quality
    /// score entries.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PartnershipProbabilityItem")]
    public class PartnershipProbabilityItem : IExtensible
    {
        /// <summary>
        /// Declared before the scalar fields but carried as tag 3. Only the tag numbers decide the
        /// wire layout, so reordering these declarations has no effect on the format.
        /// </summary>
        private readonly List<PartnershipQualityScoreItem> _qualityItem = new List<PartnershipQualityScoreItem>();
        private int _recommendScore;
        private int _tribeScore;
        private IExtension extensionObject;

        public PartnershipProbabilityItem() { }

        [ProtoMember(1, IsRequired = false, Name = @"recommendScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int recommendScore
        {
            get { return _recommendScore; }
            set { _recommendScore = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"tribeScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int tribeScore
        {
            get { return _tribeScore; }
            set { _tribeScore = value; }
        }

        /// <summary>
        /// DataFormat.Default applies to a list of messages: each PartnershipQualityScoreItem is
        /// written as its own length-delimited entry under tag 3.
        /// </summary>
        [ProtoMember(3, Name = @"qualityItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PartnershipQualityScoreItem> qualityItem
        {
            get { return _qualityItem; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request for the partnership task action, addressed by slotId and type. Its response class
    /// below carries slotId and type as well, so a reply can be matched to the slot and type it
    /// answers.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C1852_PartnershipTaskReqMessage")]
    public class C1852_PartnershipTaskReqMessage : IExtensible
    {
        private int _slotId;
        private int _type;
        /// <summary>
        /// Partner ids travel as one string, not as a repeated int like usePartner in the task
        /// item. How several ids are joined into it is decided by whoever sets the value, so reader
        /// and writer must agree on that layout.
        /// </summary>
        private string _partnerIds = string.Empty;
        private IExtension extensionObject;

        public C1852_PartnershipTaskReqMessage() { }

        [ProtoMember(1, IsRequired = false, Name = @"slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int slotId
        {
            get { return _slotId; }
            set { _slotId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Omitted from the output when it equals "". An empty id string therefore reads back as
        /// string.Empty, not null.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"partnerIds", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string partnerIds
        {
            get { return _partnerIds; }
            set { _partnerIds = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request carrying only the slot whose reward is asked for. A slotId of 0 equals the default
    /// and is not written, so the receiver sees the same value as an unset field.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C1853_PartnershipRewardReqMessage")]
    public class C1853_PartnershipRewardReqMessage : IExtensible
    {
        private int _slotId;
        private IExtension extensionObject;

        public C1853_PartnershipRewardReqMessage() { }

        [ProtoMember(1, IsRequired = false, Name = @"slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int slotId
        {
            get { return _slotId; }
            set { _slotId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response to C1852. The numeric success code and the info text come first, then the echoed
    /// slotId and type, then an optional task-count item.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C1852_PartnershipTaskRespMessage")]
    public class C1852_PartnershipTaskRespMessage : IExtensible
    {
        private int _success;
        private string _info = string.Empty;
        private int _slotId;
        private int _type;
        private PartnershipTaskNumItem _taskNum = null;
        private IExtension extensionObject;

        public C1852_PartnershipTaskRespMessage() { }

        /// <summary>
        /// An int rather than a bool, so any value can arrive. Because of DefaultValue(0), a 0 code
        /// is never written, and a reply without this field reads as 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"success", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int success
        {
            get { return _success; }
            set { _success = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int slotId
        {
            get { return _slotId; }
            set { _slotId = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Null unless the sender set it, so readers must check for null before reading num.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"taskNum", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public PartnershipTaskNumItem taskNum
        {
            get { return _taskNum; }
            set { _taskNum = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps a single count in its own message, so the C1852 response can leave the count out
    /// entirely by sending null, which is a different state from a count of 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PartnershipTaskNumItem")]
    public class PartnershipTaskNumItem : IExtensible
    {
        private int _num;
        private IExtension extensionObject;

        public PartnershipTaskNumItem() { }

        [ProtoMember(1, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One entry of the probability item's qualityItem list, pairing a quality value with two score
    /// values.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PartnershipQualityScoreItem")]
    public class PartnershipQualityScoreItem : IExtensible
    {
        private int _quality;
        private int _score;
        private int _levelScore;
        private IExtension extensionObject;

        public PartnershipQualityScoreItem() { }

        [ProtoMember(1, IsRequired = false, Name = @"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"levelScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int levelScore
        {
            get { return _levelScore; }
            set { _levelScore = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no ProtoMember fields, so a fresh instance serializes to zero bytes. Sending it
    /// still conveys its meaning through the message type, and any fields present on the wire end
    /// up only in the extension object.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C1860_PartnerTribePanelReqMessage")]
    public class C1860_PartnerTribePanelReqMessage : IExtensible
    {
        private IExtension extensionObject;

        public C1860_PartnerTribePanelReqMessage() { }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response to the panel request: a list of per-tribe data plus one text field that applies to
    /// the panel as a whole.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C1860_PartnerTribePanelRespMessage")]
    public class C1860_PartnerTribePanelRespMessage : IExtensible
    {
        private readonly List<PartnerTribeBaseItem> _baseItems = new List<PartnerTribeBaseItem>();
        private string _tribeActiveDetail = string.Empty;
        private IExtension extensionObject;

        public C1860_PartnerTribePanelRespMessage() { }

        /// <summary>
        /// Fully replaces nothing on read; protobuf-net appends each decoded PartnerTribeBaseItem
        /// to this readonly list. An instance that is deserialized only once starts empty.
        /// </summary>
        [ProtoMember(1, Name = @"baseItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PartnerTribeBaseItem> baseItems
        {
            get { return _baseItems; }
        }

        /// <summary>
        /// Empty when not sent, because string.Empty is both the initial value and the declared
        /// default.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"tribeActiveDetail", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string tribeActiveDetail
        {
            get { return _tribeActiveDetail; }
            set { _tribeActiveDetail = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Per-tribe block inside the panel response, nesting the tribe's active state, its partner
    /// list and its prestige data under tags 4, 6 and 7.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PartnerTribeBaseItem")]
    public class PartnerTribeBaseItem : IExtensible
    {
        private int _tribeId;
        private string _tribeName = string.Empty;
        private string _tribeDetail = string.Empty;
        /// <summary>
        /// Null when the sender omits tag 4, so code reading the panel must handle tribes without
        /// active data.
        /// </summary>
        private PartnerTribeActiveItem _tribeActive = null;
        private int _shopId;
        /// <summary>
        /// Populated in place on deserialization, one PartnerTribeItem per repeated tag 6 entry.
        /// </summary>
        private readonly List<PartnerTribeItem> _tribePartner = new List<PartnerTribeItem>();
        /// <summary>
        /// Like tribeActive, left null when tag 7 is absent.
        /// </summary>
        private PartnerTribePrestigeItem _tribePrestige = null;
        private IExtension extensionObject;

        public PartnerTribeBaseItem() { }

        [ProtoMember(1, IsRequired = false, Name = @"tribeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int tribeId
        {
            get { return _tribeId; }
            set { _tribeId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"tribeName", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string tribeName
        {
            get { return _tribeName; }
            set { _tribeName = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"tribeDetail", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string tribeDetail
        {
            get { return _tribeDetail; }
            set { _tribeDetail = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"tribeActive", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public PartnerTribeActiveItem tribeActive
        {
            get { return _tribeActive; }
            set { _tribeActive = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        [ProtoMember(6, Name = @"tribePartner", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PartnerTribeItem> tribePartner
        {
            get { return _tribePartner; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"tribePrestige", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public PartnerTribePrestigeItem tribePrestige
        {
            get { return _tribePrestige; }
            set { _tribePrestige = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Active-state block for a tribe. Its tags start at 5 rather than 1, which is allowed because
    /// protobuf matches by number and not by position.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PartnerTribeActiveItem")]
    public class PartnerTribeActiveItem : IExtensible
    {
        /// <summary>
        /// Embedded goods-and-token message from ProtoGoodsCommon, null when tag 5 is absent.
        /// </summary>
        private ProtoGoodsCommon.TokenAndGoodsLiteItem _tribeBoxReward = null;
        private int _maxValue;
        private int _value;
        private int _boxStatus;
        private IExtension extensionObject;

        public PartnerTribeActiveItem() { }

        [ProtoMember(5, IsRequired = false, Name = @"tribeBoxReward", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public ProtoGoodsCommon.TokenAndGoodsLiteItem tribeBoxReward
        {
            get { return _tribeBoxReward; }
            set { _tribeBoxReward = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = @"maxValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int maxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// An int code whose meanings are not defined in this file. 0 is the default and is omitted
        /// on write, so a 0 status and a missing status read back the same.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"boxStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int boxStatus
        {
            get { return _boxStatus; }
            set { _boxStatus = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One partner entry inside a tribe's tribePartner list. It mixes scalars, strings and two
    /// embedded messages from the ProtoCommon namespace.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PartnerTribeItem")]
    public class PartnerTribeItem : IExtensible
    {
        private int _relationshipId;
        private string _relationshipName = string.Empty;
        private int _iconID;
        /// <summary>
        /// Embedded ProtoCommon message, null unless tag 5 was received. Readers must check it
        /// before use.
        /// </summary>
        private ProtoCommon.ShapeItem _shapeItem = null;
        private string _rankLabel = string.Empty;
        private string _obtainWay = string.Empty;
        /// <summary>
        /// Also a ProtoCommon embedded message, under tag 8 and null when absent.
        /// </summary>
        private ProtoCommon.PointItem _pointNpc = null;
        private int _intimacy;
        private int _quality;
        private int _v;
        private IExtension extensionObject;

        public PartnerTribeItem() { }

        [ProtoMember(1, IsRequired = false, Name = @"relationshipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int relationshipId
        {
            get { return _relationshipId; }
            set { _relationshipId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"relationshipName", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string relationshipName
        {
            get { return _relationshipName; }
            set { _relationshipName = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"iconID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int iconID
        {
            get { return _iconID; }
            set { _iconID = value; }
        }

        /// <summary>
        /// Tags in this class run 1, 2, 3, 5, 6, 7, 8, 10, 11, 12. A new field has to take a number
        /// outside that set to avoid colliding with these.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"shapeItem", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public ProtoCommon.ShapeItem shapeItem
        {
            get { return _shapeItem; }
            set { _shapeItem = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = @"rankLabel", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string rankLabel
        {
            get { return _rankLabel; }
            set { _rankLabel = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"obtainWay", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string obtainWay
        {
            get { return _obtainWay; }
            set { _obtainWay = value; }
        }

        [ProtoMember(8, IsRequired = false, Name = @"pointNpc", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public ProtoCommon.PointItem pointNpc
        {
            get { return _pointNpc; }
            set { _pointNpc = value; }
        }

        [ProtoMember(10, IsRequired = false, Name = @"intimacy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int intimacy
        {
            get { return _intimacy; }
            set { _intimacy = value; }
        }

        [ProtoMember(11, IsRequired = false, Name = @"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }

        /// <summary>
        /// Plain int under tag 12 with default 0, written and read the same way as the other
        /// integers here.
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name = @"v", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int v
        {
            get { return _v; }
            set { _v = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Prestige data for a tribe, an embedded message referenced from
    /// PartnerTribeBaseItem.tribePrestige. It uses tags 1, 3, 4 and 8.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PartnerTribePrestigeItem")]
    public class PartnerTribePrestigeItem : IExtensible
    {
        private int _prestigeLevel;
        private int _nowExp;
        private int _upgradeExp;
        private string _color = string.Empty;
        private IExtension extensionObject;

        public PartnerTribePrestigeItem() { }

        [ProtoMember(1, IsRequired = false, Name = @"prestigeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int prestigeLevel
        {
            get { return _prestigeLevel; }
            set { _prestigeLevel = value; }
        }

        /// <summary>
        /// nowExp and upgradeExp are independent fields in this contract. Nothing here keeps one
        /// below the other, so any relation between them has to be checked by the code that uses
        /// them.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"nowExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int nowExp
        {
            get { return _nowExp; }
            set { _nowExp = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"upgradeExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int upgradeExp
        {
            get { return _upgradeExp; }
            set { _upgradeExp = value; }
        }

        /// <summary>
        /// Carried as a free-form string, empty by default. Its format is whatever the sender
        /// writes, and nothing here validates it.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"color", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string color
        {
            get { return _color; }
            set { _color = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request naming one tribe by id. Because tribeId 0 is the default and is skipped on write, a
    /// request for tribe 0 cannot be told apart from one with no tribe set.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C1861_PartnerTribeBoxReqMessage")]
    public class C1861_PartnerTribeBoxReqMessage : IExtensible
    {
        private int _tribeId;
        private IExtension extensionObject;

        public C1861_PartnerTribeBoxReqMessage() { }

        [ProtoMember(1, IsRequired = false, Name = @"tribeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int tribeId
        {
            get { return _tribeId; }
            set { _tribeId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to the box request. It echoes tribeId so the reply can be tied back to the tribe that
    /// was asked about.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C1861_PartnerTribeBoxRespMessage")]
    public class C1861_PartnerTribeBoxRespMessage : IExtensible
    {
        private int _status;
        private string _info = string.Empty;
        private int _tribeId;
        private IExtension extensionObject;

        public C1861_PartnerTribeBoxRespMessage() { }

        /// <summary>
        /// A numeric status code. Like the other int fields with DefaultValue(0), a 0 status is not
        /// written and an absent status reads as 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Text returned alongside status, empty rather than null when the sender leaves it out.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"tribeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int tribeId
        {
            get { return _tribeId; }
            set { _tribeId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
