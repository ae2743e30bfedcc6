/*
 * Defines the protobuf-net request, response and notification contracts for the instance help,
 * battle statistics, auction and subscription exchanges. The C2050 notify carries a whole
 * InstanceHelpDataItem, while C2051 carries only helpId, condId and current, the same fields that
 * InstanceHelpDataItem, InstanceHelpCondConfItem and InstanceHelpCondItem hold. All six auction
 * messages put auctionId on tag 1. The panel response lists InstanceAuctionGoodsDetailItem
 * entries, while the state notify carries a single InstanceAuctionGoodsCurrentItem. Each class
 * keeps only its own fields plus an extension object for unknown tags, so sender and receiver must
 * agree on the tag number and DataFormat of every member.
 */
#pragma warning disable CS1591, CS0612, CS3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace ProtoInstance {

  #region Messages
  [global::ProtoBuf.ProtoContractAttribute(Name=@"C2050_InstanceHelpSyncNotifyMessage")]
  [global::System.Serializable]
  public partial class C2050_InstanceHelpSyncNotifyMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Null unless tag 1 is read. The nested item is decoded as a length-prefixed sub-message,
    /// including its own condList.
    /// </summary>
    private InstanceHelpDataItem _helpData = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"helpData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InstanceHelpDataItem helpData {
      get { return _helpData; }
      set { _helpData = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContractAttribute(Name=@"C2051_InstanceHelpUpdateNotifyMessage")]
  [global::System.Serializable]
  public partial class C2051_InstanceHelpUpdateNotifyMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Names a single condition by helpId and condId and carries a new current value. Each field is
    /// omitted when 0, so a current of 0 arrives as an absent tag and reads back as 0.
    /// </summary>
    private int _helpId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"helpId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int helpId {
      get { return _helpId; }
      set { _helpId = value; }
    }

    private int _condId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"condId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int condId {
      get { return _condId; }
      set { _condId = value; }
    }

    private int _current;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"current", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int current {
      get { return _current; }
      set { _current = value; }
    }
    /// <summary>
    /// Stays null until unknown tags are read or GetExtensionObject is called with createIfMissing
    /// set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContractAttribute(Name=@"C2052_InstanceHelpCondCompleteReqMessage")]
  [global::System.Serializable]
  public partial class C2052_InstanceHelpCondCompleteReqMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Uses the same helpId and condId tags 1 and 2 as C2051 but has no current field, so the
    /// message names a condition and carries nothing else.
    /// </summary>
    private int _helpId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"helpId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int helpId {
      get { return _helpId; }
      set { _helpId = value; }
    }

    private int _condId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"condId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int condId {
      get { return _condId; }
      set { _condId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContractAttribute(Name=@"C2053_InstanceStatDataReqMessage")]
  [global::System.Serializable]
  public partial class C2053_InstanceStatDataReqMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Has no fields, so it serializes to zero bytes and its meaning comes only from its type. It
    /// shares the C2053 prefix with the response class that holds roleData.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContractAttribute(Name=@"C2053_InstanceStatDataRespMessage")]
  [global::System.Serializable]
  public partial class C2053_InstanceStatDataRespMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Repeated tag 1 with a getter only. Decoded BattleStatRoleItem entries are appended to this
    /// list. An empty list sends no bytes and reads back as an empty list, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ProtoCommon.BattleStatRoleItem> _roleData = new global::System.Collections.Generic.List<ProtoCommon.BattleStatRoleItem>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"roleData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ProtoCommon.BattleStatRoleItem> roleData {
      get { return _roleData; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContractAttribute(Name=@"C2054_InstanceAuctionPanelReqMessage")]
  [global::System.Serializable]
  public partial class C2054_InstanceAuctionPanelReqMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// auctionId alone. When it is 0, nothing is written and the request body is empty.
    /// </summary>
    private int _auctionId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"auctionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int auctionId {
      get { return _auctionId; }
      set { _auctionId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContractAttribute(Name=@"C2054_InstanceAuctionPanelRespMessage")]
  [global::System.Serializable]
  public partial class C2054_InstanceAuctionPanelRespMessage : global::ProtoBuf.IExtensible {
    private int _auctionId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"auctionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int auctionId {
      get { return _auctionId; }
      set { _auctionId = value; }
    }

    private int _incrPCT;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"incrPCT", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int incrPCT {
      get { return _incrPCT; }
      set { _incrPCT = value; }
    }

    /// <summary>
    /// Repeated tag 3 of detail items. Items go on the wire in list order and are appended to this
    /// list on read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<InstanceAuctionGoodsDetailItem> _goodsList = new global::System.Collections.Generic.List<InstanceAuctionGoodsDetailItem>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"goodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<InstanceAuctionGoodsDetailItem> goodsList {
      get { return _goodsList; }
    }

    /// <summary>
    /// myGain here uses TwosComplement, while C2055_InstanceAuctionNotifyMessage.myGain uses
    /// ZigZag, and each peer must decode each field with its own format. For example, ZigZag writes
    /// -3 as 5, and a TwosComplement reader would take that as 5.
    /// </summary>
    private int _myGain;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"myGain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int myGain {
      get { return _myGain; }
      set { _myGain = value; }
    }

    /// <summary>
    /// A bool is written as varint 1 when true. false is the default and is left off, so an absent
    /// tag means false.
    /// </summary>
    private bool _canJoin;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"canJoin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool canJoin {
      get { return _canJoin; }
      set { _canJoin = value; }
    }

    /// <summary>
    /// Encoded as TwosComplement, unlike remainSecond in InstanceAuctionGoodsCurrentItem, which
    /// uses ZigZag.
    /// </summary>
    private int _maxRemainSecond;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"maxRemainSecond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxRemainSecond {
      get { return _maxRemainSecond; }
      set { _maxRemainSecond = value; }
    }

    /// <summary>
    /// Tags 7 and 8 are independent ints that are not sent when 0, so a type of 0 cannot be told
    /// apart from a missing one.
    /// </summary>
    private int _consumeTokenType;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"consumeTokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int consumeTokenType {
      get { return _consumeTokenType; }
      set { _consumeTokenType = value; }
    }

    private int _gainTokenType;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"gainTokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gainTokenType {
      get { return _gainTokenType; }
      set { _gainTokenType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContractAttribute(Name=@"InstanceAuctionGoodsDetailItem")]
  [global::System.Serializable]
  public partial class InstanceAuctionGoodsDetailItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Tags run 1, 3, 4, 5. Tag 2 is not declared, so any tag-2 field on the wire maps to no
    /// property and is kept only in extensionObject.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// A message type from ProtoGoodsCommon that stays null when tag 3 is absent.
    /// </summary>
    private ProtoGoodsCommon.GoodsLiteItem _goodsBase = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"goodsBase", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoGoodsCommon.GoodsLiteItem goodsBase {
      get { return _goodsBase; }
      set { _goodsBase = value; }
    }

    /// <summary>
    /// basePrice and fixedPrice are separate ints defaulting to 0. A price of 0 is not written and
    /// cannot be told apart from a missing one on read.
    /// </summary>
    private int _basePrice;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"basePrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int basePrice {
      get { return _basePrice; }
      set { _basePrice = value; }
    }

    private int _fixedPrice;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"fixedPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fixedPrice {
      get { return _fixedPrice; }
      set { _fixedPrice = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContractAttribute(Name=@"InstanceAuctionGoodsCurrentItem")]
  [global::System.Serializable]
  public partial class InstanceAuctionGoodsCurrentItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Live state for one goods entry, keyed by id. remainSecond is the only one of its ints that
    /// uses ZigZag.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id {
      get { return _id; }
      set { _id = value; }
    }

    private int _seqId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"seqId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int seqId {
      get { return _seqId; }
      set { _seqId = value; }
    }

    private int _status;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int status {
      get { return _status; }
      set { _status = value; }
    }

    private int _currentMaxPrice;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"currentMaxPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentMaxPrice {
      get { return _currentMaxPrice; }
      set { _currentMaxPrice = value; }
    }

    private int _myPrice;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"myPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int myPrice {
      get { return _myPrice; }
      set { _myPrice = value; }
    }

    private bool _maxPriceIsSelf;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"maxPriceIsSelf", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool maxPriceIsSelf {
      get { return _maxPriceIsSelf; }
      set { _maxPriceIsSelf = value; }
    }

    /// <summary>
    /// ZigZag maps signed values to unsigned before varint encoding, so -1 is written as 1 and 1 as
    /// 2, each in one byte, whereas TwosComplement spends ten bytes on -1. Changing this format on
    /// one side only breaks decoding.
    /// </summary>
    private int _remainSecond;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"remainSecond", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int remainSecond {
      get { return _remainSecond; }
      set { _remainSecond = value; }
    }

    /// <summary>
    /// systemRecycle and giveUp are independent flags that default to false and are omitted when
    /// false. Nothing in this class prevents both being true at once.
    /// </summary>
    private bool _systemRecycle;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"systemRecycle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool systemRecycle {
      get { return _systemRecycle; }
      set { _systemRecycle = value; }
    }

    private bool _giveUp;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"giveUp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool giveUp {
      get { return _giveUp; }
      set { _giveUp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContractAttribute(Name=@"C2055_InstanceAuctionStateReqMessage")]
  [global::System.Serializable]
  public partial class C2055_InstanceAuctionStateReqMessage : global::ProtoBuf.IExtensible {
    private int _auctionId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"auctionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int auctionId {
      get { return _auctionId; }
      set { _auctionId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContractAttribute(Name=@"C2055_InstanceAuctionNotifyMessage")]
  [global::System.Serializable]
  public partial class C2055_InstanceAuctionNotifyMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Each notify carries at most one currentItem, which is null when tag 2 is absent.
    /// </summary>
    private int _auctionId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"auctionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int auctionId {
      get { return _auctionId; }
      set { _auctionId = value; }
    }

    private InstanceAuctionGoodsCurrentItem _currentItem = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"currentItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InstanceAuctionGoodsCurrentItem currentItem {
      get { return _currentItem; }
      set { _currentItem = value; }
    }

    private int _myGain;
    /// <summary>
    /// ZigZag keeps small negative gains short: -2 is written as 3 in a single byte.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"myGain", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int myGain {
      get { return _myGain; }
      set { _myGain = value; }
    }

    /// <summary>
    /// Tag 4 is unused in this class, and allFinish sits on tag 5. Incoming tag-4 data would land
    /// only in extensionObject.
    /// </summary>
    private bool _allFinish;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"allFinish", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool allFinish {
      get { return _allFinish; }
      set { _allFinish = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContractAttribute(Name=@"C2056_InstanceAuctionOfferReqMessage")]
  [global::System.Serializable]
  public partial class C2056_InstanceAuctionOfferReqMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Three ints on tags 1 to 3, each omitted when 0. An offer with price 0 arrives with no tag 3
    /// and reads back as 0.
    /// </summary>
    private int _auctionId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"auctionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int auctionId {
      get { return _auctionId; }
      set { _auctionId = value; }
    }

    private int _id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id {
      get { return _id; }
      set { _id = value; }
    }

    private int _price;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int price {
      get { return _price; }
      set { _price = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContractAttribute(Name=@"C2057_InstanceAuctionCloseNotifyMessage")]
  [global::System.Serializable]
  public partial class C2057_InstanceAuctionCloseNotifyMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Only auctionId. An id of 0 is not written, which leaves the whole message empty on the wire.
    /// </summary>
    private int _auctionId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"auctionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int auctionId {
      get { return _auctionId; }
      set { _auctionId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContractAttribute(Name=@"C2058_InstanceSubsReqMessage")]
  [global::System.Serializable]
  public partial class C2058_InstanceSubsReqMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// A request with no fields, so it encodes to zero bytes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContractAttribute(Name=@"C2058_InstanceSubsRespMessage")]
  [global::System.Serializable]
  public partial class C2058_InstanceSubsRespMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// type, info and time are independent. info defaults to string.Empty and is omitted when
    /// empty, while type and time are omitted when 0.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type {
      get { return _type; }
      set { _type = value; }
    }

    private string _info = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string info {
      get { return _info; }
      set { _info = value; }
    }

    private int _time;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time {
      get { return _time; }
      set { _time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion Messages
}

#endregion Designer generated code
