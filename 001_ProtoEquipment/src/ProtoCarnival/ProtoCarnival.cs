/*
 * Defines the protobuf-net contracts for the carnival feature. These are a panel request and
 * response that list CarnivalItem entries with reach progress and a reward, a detail request and
 * response for one item that include CarnivalRankItem rows, a CarnivalReachItem type with progress
 * values and a reward, and an award request. Requests carry a carnivalId, and the detail request
 * adds an itemId; the matching responses carry the same ids as fields. Rewards use
 * ProtoGoodsCommon.TokenAndGoodsItem, written as embedded messages. Each class reads and writes
 * its fields by tag number and keeps an extension buffer for tags it does not declare.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ProtoCarnival
{

    /// <summary>
    /// Only the carnival id is sent. A carnivalId of 0 equals the default and is not written, so
    /// requesting carnival 0 produces an empty body.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"C0930_CarnivalPanelReqMessage")]
    [global::System.Serializable]
    public class C0930_CarnivalPanelReqMessage : global::ProtoBuf.IExtensible
    {
        public C0930_CarnivalPanelReqMessage() {}
        
        private int _carnivalId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"carnivalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int carnivalId
        {
            get { return _carnivalId; }
            set { _carnivalId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Tags 1 to 10 map one to one onto the properties. Tag 3 is a repeated list of CarnivalItem,
    /// and tag 8 is an optional nested reward. All scalar fields that equal their defaults (0, ""
    /// or false) are left off the wire, so a sparse response decodes with those defaults.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"C0930_CarnivalPanelRespMessage")]
    [global::System.Serializable]
    public class C0930_CarnivalPanelRespMessage : global::ProtoBuf.IExtensible
    {
        public C0930_CarnivalPanelRespMessage() {}
        
        private int _carnivalId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"carnivalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int carnivalId
        {
            get { return _carnivalId; }
            set { _carnivalId = value; }
        }
        private string _carnivalDesc = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"carnivalDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string carnivalDesc
        {
            get { return _carnivalDesc; }
            set { _carnivalDesc = value; }
        }
        /// <summary>
        /// Each CarnivalItem is written as its own length-delimited entry under tag 3, in list
        /// order, and is read back in that order. Because the property has no setter,
        /// deserialization appends to this existing list instead of replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CarnivalItem> _itemList = new global::System.Collections.Generic.List<CarnivalItem>();
        [global::ProtoBuf.ProtoMember(3, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CarnivalItem> itemList
        {
            get { return _itemList; }
        }
  
        /// <summary>
        /// Nothing here ties curReachCount to maxReachCount. A progress of 3 of 5 is just the two
        /// ints as sent, and either one reads as 0 when its tag is absent.
        /// </summary>
        private int _curReachCount;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"curReachCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int curReachCount
        {
            get { return _curReachCount; }
            set { _curReachCount = value; }
        }
        private int _maxReachCount;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"maxReachCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxReachCount
        {
            get { return _maxReachCount; }
            set { _maxReachCount = value; }
        }
        private string _reachTitle = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reachTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string reachTitle
        {
            get { return _reachTitle; }
            set { _reachTitle = value; }
        }
        private string _reachDesc = string.Empty;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"reachDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string reachDesc
        {
            get { return _reachDesc; }
            set { _reachDesc = value; }
        }
        /// <summary>
        /// null is the default, so a response without a reach reward omits tag 8 and decodes with
        /// reachReward null. Callers must check for null before reading it.
        /// </summary>
        private ProtoGoodsCommon.TokenAndGoodsItem _reachReward = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"reachReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoGoodsCommon.TokenAndGoodsItem reachReward
        {
            get { return _reachReward; }
            set { _reachReward = value; }
        }
        /// <summary>
        /// Only true is written. An absent tag 9 and an explicit false decode the same way.
        /// </summary>
        private bool _award;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool award
        {
            get { return _award; }
            set { _award = value; }
        }
        /// <summary>
        /// Held as a 32-bit int with varint encoding, so values above 2,147,483,647 cannot be
        /// represented, and a negative value takes ten bytes on the wire.
        /// </summary>
        private int _rewardTime;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"rewardTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rewardTime
        {
            get { return _rewardTime; }
            set { _rewardTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One entry in the panel response's itemList, with seven fields on tags 1 to 7. day is an int
    /// and dayStr is separate text; both travel independently, and nothing here keeps them
    /// consistent with each other.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CarnivalItem")]
    [global::System.Serializable]
    public class CarnivalItem : global::ProtoBuf.IExtensible
    {
        public CarnivalItem() {}
        
        private int _itemId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        private int _day;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int day
        {
            get { return _day; }
            set { _day = value; }
        }
        private string _dayStr = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dayStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string dayStr
        {
            get { return _dayStr; }
            set { _dayStr = value; }
        }
        private string _name = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// status is a bare int with no enum type attached, so the meaning of its values is set by
        /// the code that reads it. An absent tag 5 decodes as 0.
        /// </summary>
        private int _status;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Only true is written. A false hasHint and a missing tag 6 look the same to the receiver.
        /// </summary>
        private bool _hasHint;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"hasHint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool hasHint
        {
            get { return _hasHint; }
            set { _hasHint = value; }
        }
        /// <summary>
        /// A shopId of 0 is not written and cannot be told apart from an entry with no shop id
        /// sent.
        /// </summary>
        private int _shopId;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Identifies one item within one carnival by the pair carnivalId and itemId. Each is dropped
    /// from the wire when it is 0, so the pair 0 and 0 sends an empty body.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"C0931_CarnivalDetailReqMessage")]
    [global::System.Serializable]
    public class C0931_CarnivalDetailReqMessage : global::ProtoBuf.IExtensible
    {
        public C0931_CarnivalDetailReqMessage() {}
        
        private int _carnivalId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"carnivalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int carnivalId
        {
            get { return _carnivalId; }
            set { _carnivalId = value; }
        }
        private int _itemId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds the detail for one item: its ids, an image id, an end time text, a list of rank rows,
    /// the caller's own rank values, and a go description with its id.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"C0931_CarnivalDetailRespMessage")]
    [global::System.Serializable]
    public class C0931_CarnivalDetailRespMessage : global::ProtoBuf.IExtensible
    {
        public C0931_CarnivalDetailRespMessage() {}
        
        private int _carnivalId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"carnivalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int carnivalId
        {
            get { return _carnivalId; }
            set { _carnivalId = value; }
        }
        private int _itemId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        /// <summary>
        /// An imageId of 0 is not written and decodes the same as an absent tag 3.
        /// </summary>
        private int _imageId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"imageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int imageId
        {
            get { return _imageId; }
            set { _imageId = value; }
        }
        /// <summary>
        /// Tags jump from 3 to 5 here. A tag 4 value from a peer maps to no property and is kept in
        /// the extension buffer. endTime travels as text, so its format is whatever the sender put
        /// in the string.
        /// </summary>
        private string _endTime = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
        /// <summary>
        /// This is a read-only list of CarnivalRankItem messages under tag 6. Entries are appended
        /// on read in the order they arrive, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CarnivalRankItem> _rankItems = new global::System.Collections.Generic.List<CarnivalRankItem>();
        [global::ProtoBuf.ProtoMember(6, Name=@"rankItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CarnivalRankItem> rankItems
        {
            get { return _rankItems; }
        }
  
        /// <summary>
        /// A myRank of 0 is the default and is not written, so a rank of 0 and no rank at all
        /// decode the same way. myRankValue on tag 9 behaves the same.
        /// </summary>
        private int _myRank;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"myRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int myRank
        {
            get { return _myRank; }
            set { _myRank = value; }
        }
        /// <summary>
        /// An empty myRankDesc is omitted when writing and comes back as "" rather than null.
        /// </summary>
        private string _myRankDesc = string.Empty;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"myRankDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string myRankDesc
        {
            get { return _myRankDesc; }
            set { _myRankDesc = value; }
        }
        private int _myRankValue;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"myRankValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int myRankValue
        {
            get { return _myRankValue; }
            set { _myRankValue = value; }
        }
        /// <summary>
        /// goDesc and goId travel as separate tags 10 and 11. Either one can be present without the
        /// other.
        /// </summary>
        private string _goDesc = string.Empty;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"goDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string goDesc
        {
            get { return _goDesc; }
            set { _goDesc = value; }
        }
        private int _goId;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"goId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int goId
        {
            get { return _goId; }
            set { _goId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A rank row pairs a description text with an optional reward. The row is written as a nested
    /// message inside the detail response's rankItems list.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CarnivalRankItem")]
    [global::System.Serializable]
    public class CarnivalRankItem : global::ProtoBuf.IExtensible
    {
        public CarnivalRankItem() {}
        
        private string _desc = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        /// <summary>
        /// A null goodsItem matches the default and is omitted, so the row decodes with goodsItem
        /// null. Readers must check for null before use.
        /// </summary>
        private ProtoGoodsCommon.TokenAndGoodsItem _goodsItem = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoGoodsCommon.TokenAndGoodsItem goodsItem
        {
            get { return _goodsItem; }
            set { _goodsItem = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds progress toward one target: curValue against reachValue, for example 40 and 100, plus
    /// an optional reward, an award flag, a goId and a reachId on tags 1 to 7.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CarnivalReachItem")]
    [global::System.Serializable]
    public class CarnivalReachItem : global::ProtoBuf.IExtensible
    {
        public CarnivalReachItem() {}
        
        private string _desc = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        private ProtoGoodsCommon.TokenAndGoodsItem _reward = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoGoodsCommon.TokenAndGoodsItem reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        /// <summary>
        /// curValue and reachValue are sent as given, with no check that curValue stays within
        /// reachValue. A pair of 120 and 100 passes through unchanged.
        /// </summary>
        private int _curValue;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int curValue
        {
            get { return _curValue; }
            set { _curValue = value; }
        }
        private int _reachValue;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reachValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reachValue
        {
            get { return _reachValue; }
            set { _reachValue = value; }
        }
        /// <summary>
        /// Only true is written. A reader sees false both for an explicit false and for a missing
        /// tag 5.
        /// </summary>
        private bool _award;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool award
        {
            get { return _award; }
            set { _award = value; }
        }
        private int _goId;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"goId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int goId
        {
            get { return _goId; }
            set { _goId = value; }
        }
        private int _reachId;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"reachId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reachId
        {
            get { return _reachId; }
            set { _reachId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Names only the carnival and carries no item or reach id. With a carnivalId of 0, the body is
    /// empty.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"C0932_CarnivalAwardReqMessage")]
    [global::System.Serializable]
    public class C0932_CarnivalAwardReqMessage : global::ProtoBuf.IExtensible
    {
        public C0932_CarnivalAwardReqMessage() {}
        
        private int _carnivalId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"carnivalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int carnivalId
        {
            get { return _carnivalId; }
            set { _carnivalId = value; }
        }
        /// <summary>
        /// As in every class here, unknown tags received for this request are stored in this
        /// buffer. They are created on demand through GetExtensionObject and written back if the
        /// instance is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
