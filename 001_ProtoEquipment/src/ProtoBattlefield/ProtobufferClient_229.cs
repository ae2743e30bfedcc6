/*
 * Defines protobuf-net message contracts for three groups of traffic: battlefield kill and like
 * notices, a bidding flow (menu tree, paged query, placing a bid, self info and record requests)
 * and bubble notices. Each class is a plain data holder whose numbered members fix the wire
 * layout, so protobuf-net can write and read it with no custom code. Scalar members that equal
 * their declared default are left out of the payload, and a reader gets the field initializer back
 * in their place. List members have no setter, so decoding appends into the list the object
 * already owns. Unknown tags are kept in a per-instance extension slot instead of being dropped.
 */
using System;
using System.Collections.Generic;

namespace ProtoBattlefield {
  #region Messages
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0800_BattlefieldKillNotifyMessage")]
  public partial class C0800_BattlefieldKillNotifyMessage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net creates the instance through this parameterless constructor and then assigns
    /// only the fields present in the payload. Every field not sent keeps its initializer, which is
    /// 0, empty string or null here.
    /// </summary>
    public C0800_BattlefieldKillNotifyMessage() {}
    
    /// <summary>
    /// Backing store for tag 1. It starts at 0, which is also the declared default, so a value of 0
    /// is never written and reads back as 0.
    /// </summary>
    private int _attRoleId;
    /// <summary>
    /// TwosComplement encodes the int as a plain varint. For example, 300 becomes key 0x08 followed
    /// by 0xAC 0x02, three bytes in all. A negative value such as -1 is sign-extended to 64 bits
    /// and takes ten varint bytes. Changing the tag number breaks compatibility with peers.
    /// Renaming the property does not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int attRoleId
    {
      // No validation is applied on read or write. Any int, including negatives, passes straight
      // through to the wire.
      get { return _attRoleId; }
      set { _attRoleId = value; }
    }
    /// <summary>
    /// Initialised to string.Empty, not null, so a reader of a message that omitted tag 2 sees ""
    /// and this matches the DefaultValue below.
    /// </summary>
    private string _attRoleName = string.Empty;
    /// <summary>
    /// Strings use length-delimited UTF-8. "ab" is written as key 0x12, length 0x02, then 0x61
    /// 0x62. An empty string equals the default and is skipped entirely.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"attRoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string attRoleName
    {
      get { return _attRoleName; }
      set { _attRoleName = value; }
    }
    /// <summary>
    /// Tag 3 carries an int whose meaning the shown code does not constrain. Any value round-trips
    /// unchanged.
    /// </summary>
    private int _attRoleCareer;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"attRoleCareer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int attRoleCareer
    {
      get { return _attRoleCareer; }
      set { _attRoleCareer = value; }
    }
    /// <summary>
    /// Tag 4, key byte 0x20. A value of 3 is written as 0x20 0x03, and 0 is omitted.
    /// </summary>
    private int _killNum;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"killNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int killNum
    {
      get { return _killNum; }
      set { _killNum = value; }
    }
    /// <summary>
    /// Tags 5 to 7 repeat the tag 1 to 3 pattern for the second role. The two groups differ only in
    /// tag number, so swapping numbers between them would silently swap the roles on the wire.
    /// </summary>
    private int _defRoleId;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"defRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int defRoleId
    {
      get { return _defRoleId; }
      set { _defRoleId = value; }
    }
    /// <summary>
    /// Same empty-string default as tag 2, so an unnamed role costs no bytes.
    /// </summary>
    private string _defRoleName = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"defRoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string defRoleName
    {
      get { return _defRoleName; }
      set { _defRoleName = value; }
    }
    private int _defRoleCareer;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"defRoleCareer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int defRoleCareer
    {
      get { return _defRoleCareer; }
      set { _defRoleCareer = value; }
    }
    /// <summary>
    /// Tags 8 to 11 are the icon ints. Every tag up to 15 fits a one-byte key, for example tag 11
    /// gives (11 &lt;&lt; 3) | 0 = 0x58. A tag of 16 or more would need two key bytes.
    /// </summary>
    private int _attHeadIcon;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"attHeadIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int attHeadIcon
    {
      get { return _attHeadIcon; }
      set { _attHeadIcon = value; }
    }
    private int _attHeadIconBg;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"attHeadIconBg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int attHeadIconBg
    {
      get { return _attHeadIconBg; }
      set { _attHeadIconBg = value; }
    }
    private int _defHeadIcon;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"defHeadIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int defHeadIcon
    {
      get { return _defHeadIcon; }
      set { _defHeadIcon = value; }
    }
    /// <summary>
    /// Last declared tag in this message, number 11. A new member must take an unused number or old
    /// and new peers will misread each other.
    /// </summary>
    private int _defHeadIconBg;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"defHeadIconBg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int defHeadIconBg
    {
      get { return _defHeadIconBg; }
      set { _defHeadIconBg = value; }
    }
    /// <summary>
    /// Holds fields whose tags this class does not declare, so a payload from a peer with extra
    /// fields can be decoded and re-encoded without losing them. It stays null until something
    /// needs storage.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible member used by protobuf-net. When createIfMissing is false and nothing
    /// was stored, the helper returns without allocating. When it is true, it creates the store and
    /// writes it back through the ref.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0805_BattlefieldLikeReqMessage")]
  public partial class C0805_BattlefieldLikeReqMessage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Request carrying a single role id. An instance with roleId 0 serializes to zero bytes,
    /// because 0 is the default.
    /// </summary>
    public C0805_BattlefieldLikeReqMessage() {}
    
    private int _roleId;
    /// <summary>
    /// Tag 1 again, key 0x08. Tag numbers are scoped to each contract, so reusing 1 across classes
    /// does not clash.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0805_BattlefieldLikeNotifyMessage")]
  public partial class C0805_BattlefieldLikeNotifyMessage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Notice carrying only a text field. Its meaning is left to the receiver, and an empty value
    /// produces an empty payload.
    /// </summary>
    public C0805_BattlefieldLikeNotifyMessage() {}
    
    /// <summary>
    /// Defaults to "" so callers can read info without a null check even when the sender omitted
    /// it.
    /// </summary>
    private string _info = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
namespace ProtoBid {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0350_BidMenuNotifyMessage")]
  public partial class C0350_BidMenuNotifyMessage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries the whole menu as a list of top-level items. Deeper levels live inside each item's
    /// own sub-list.
    /// </summary>
    public C0350_BidMenuNotifyMessage() {}
    
    /// <summary>
    /// Readonly and created eagerly, so menuItems is never null. Each decoded element is appended
    /// here, and deserializing into an instance that already holds items adds to them rather than
    /// replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BidMenuItem> _menuItems = new global::System.Collections.Generic.List<BidMenuItem>();
    /// <summary>
    /// Repeated members carry no IsRequired or DefaultValue. An empty list writes nothing, and each
    /// element is written as its own length-delimited record with key 0x0A.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"menuItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BidMenuItem> menuItems
    {
      get { return _menuItems; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BidMenuItem")]
  public partial class BidMenuItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Self-referencing node. subItems holds more BidMenuItem instances, so one message can
    /// describe a menu tree of any depth.
    /// </summary>
    public BidMenuItem() {}
    
    /// <summary>
    /// Tag 1 id, defaulting to 0. Nothing in the shown code makes ids unique within a tree.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Same append-only list pattern as menuItems. For example, a node with two children encodes
    /// each child as a nested record under tag 3 (key 0x1A) inside the parent's bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BidMenuItem> _subItems = new global::System.Collections.Generic.List<BidMenuItem>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"subItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BidMenuItem> subItems
    {
      get { return _subItems; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0351_BidQueryReqMessage")]
  public partial class C0351_BidQueryReqMessage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Paged query request. Both fields default to 0, so a request for page 0 of menu 0 has an
    /// empty body.
    /// </summary>
    public C0351_BidQueryReqMessage() {}
    
    /// <summary>
    /// Tag 1 here is curPage, while in the response below curPage is tag 4. Tag numbers are per
    /// contract and must not be assumed to line up across request and response.
    /// </summary>
    private int _curPage;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"curPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int curPage
    {
      get { return _curPage; }
      set { _curPage = value; }
    }
    private int _menuId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"menuId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int menuId
    {
      get { return _menuId; }
      set { _menuId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0351_BidQueryRespMessage")]
  public partial class C0351_BidQueryRespMessage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Response to the paged query. It echoes menuId and curPage, adds maxPage and the item list,
    /// and follows with three trailing ints.
    /// </summary>
    public C0351_BidQueryRespMessage() {}
    
    /// <summary>
    /// Result code at tag 1. A value of 0 is not written, so a receiver cannot tell an explicit 0
    /// from an absent field.
    /// </summary>
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Text paired with result at tag 2, empty by default.
    /// </summary>
    private string _info = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }
    private int _menuId;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"menuId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int menuId
    {
      get { return _menuId; }
      set { _menuId = value; }
    }
    private int _curPage;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"curPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int curPage
    {
      get { return _curPage; }
      set { _curPage = value; }
    }
    /// <summary>
    /// Upper page bound as sent by the peer. Nothing here checks it against curPage.
    /// </summary>
    private int _maxPage;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"maxPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int maxPage
    {
      get { return _maxPage; }
      set { _maxPage = value; }
    }
    /// <summary>
    /// Items for the requested page. Appended on decode, never null, and empty when tag 6 is
    /// absent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BidQueryItem> _queryItems = new global::System.Collections.Generic.List<BidQueryItem>();
    [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"queryItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BidQueryItem> queryItems
    {
      get { return _queryItems; }
    }
    
    /// <summary>
    /// Declared after the list, and tag 7 continues the numbering. protobuf-net writes fields in
    /// tag order, so the member order in source only affects readability.
    /// </summary>
    private int _bonus;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"bonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int bonus
    {
      get { return _bonus; }
      set { _bonus = value; }
    }
    /// <summary>
    /// Tags 8 and 9 are two independent ints. Either may be 0 and omitted without affecting the
    /// other.
    /// </summary>
    private int _bidTokenType;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"bidTokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int bidTokenType
    {
      get { return _bidTokenType; }
      set { _bidTokenType = value; }
    }
    private int _bonusTokenType;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"bonusTokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int bonusTokenType
    {
      get { return _bonusTokenType; }
      set { _bonusTokenType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BidQueryItem")]
  public partial class BidQueryItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One entry of the query result, combining a string id, a goods object and several price and
    /// time ints.
    /// </summary>
    public BidQueryItem() {}
    
    /// <summary>
    /// String identifier at tag 1. C0352_BidBidReqMessage and C0352_BidBidRespMessage also carry a
    /// uniqueId string.
    /// </summary>
    private string _uniqueId = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uniqueId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string uniqueId
    {
      get { return _uniqueId; }
      set { _uniqueId = value; }
    }
    /// <summary>
    /// Reference to a type from another contract namespace. It has no initializer, so it is null
    /// unless tag 2 arrives, and code reading item must handle null.
    /// </summary>
    private ProtoGoodsCommon.GoodsBaseNumItem _item;
    /// <summary>
    /// DefaultValue(null) marks null as the default, so a null item is omitted on write rather than
    /// sent as an empty nested record.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoGoodsCommon.GoodsBaseNumItem item
    {
      get { return _item; }
      set { _item = value; }
    }
    /// <summary>
    /// Tags 3 to 5 are three separate price ints. A curPrice of 150 is written as 0x18 0x96 0x01,
    /// and a 0 price is not sent at all.
    /// </summary>
    private int _curPrice;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"curPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int curPrice
    {
      get { return _curPrice; }
      set { _curPrice = value; }
    }
    private int _fixPrice;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"fixPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int fixPrice
    {
      get { return _fixPrice; }
      set { _fixPrice = value; }
    }
    private int _bidPrice;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"bidPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int bidPrice
    {
      get { return _bidPrice; }
      set { _bidPrice = value; }
    }
    /// <summary>
    /// Tag 6, key 0x30. The unit is not fixed by this code, and a negative value would cost ten
    /// bytes on the wire.
    /// </summary>
    private int _remainTime;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int remainTime
    {
      get { return _remainTime; }
      set { _remainTime = value; }
    }
    /// <summary>
    /// Int at tag 7. Both this class and C0352_BidBidRespMessage expose bidding, but there it is
    /// tag 7 as well only by coincidence of numbering.
    /// </summary>
    private int _bidding;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"bidding", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int bidding
    {
      get { return _bidding; }
      set { _bidding = value; }
    }
    private int _curTime;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"curTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int curTime
    {
      get { return _curTime; }
      set { _curTime = value; }
    }
    /// <summary>
    /// Tag 9 int. The same name appears in C0352_BidBidRespMessage as tag 8, so the two must not be
    /// treated as interchangeable on the wire.
    /// </summary>
    private int _reachBidPriceMax;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"reachBidPriceMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int reachBidPriceMax
    {
      get { return _reachBidPriceMax; }
      set { _reachBidPriceMax = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0352_BidBidReqMessage")]
  public partial class C0352_BidBidReqMessage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Bid request with three fields. An all-default instance serializes to zero bytes.
    /// </summary>
    public C0352_BidBidReqMessage() {}
    
    private string _uniqueId = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uniqueId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string uniqueId
    {
      get { return _uniqueId; }
      set { _uniqueId = value; }
    }
    /// <summary>
    /// Int at tag 2. This contract places no restriction on its range, so any interpretation of its
    /// values lives outside this code.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Tag 3 int. It is passed through unchanged, with no check against any price field here.
    /// </summary>
    private int _offerPrice;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"offerPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int offerPrice
    {
      get { return _offerPrice; }
      set { _offerPrice = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0352_BidBidRespMessage")]
  public partial class C0352_BidBidRespMessage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Bid response with eight fields, tags 1 to 8.
    /// </summary>
    public C0352_BidBidRespMessage() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private string _info = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }
    /// <summary>
    /// Tag 3 uniqueId echoed back, empty by default.
    /// </summary>
    private string _uniqueId = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"uniqueId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string uniqueId
    {
      get { return _uniqueId; }
      set { _uniqueId = value; }
    }
    private int _curPrice;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"curPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int curPrice
    {
      get { return _curPrice; }
      set { _curPrice = value; }
    }
    private int _bidPrice;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"bidPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int bidPrice
    {
      get { return _bidPrice; }
      set { _bidPrice = value; }
    }
    /// <summary>
    /// Tag 6 int. Like every scalar here, 0 is indistinguishable from absent.
    /// </summary>
    private int _opType;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"opType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int opType
    {
      get { return _opType; }
      set { _opType = value; }
    }
    private int _bidding;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"bidding", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int bidding
    {
      get { return _bidding; }
      set { _bidding = value; }
    }
    /// <summary>
    /// Tag 8 here, whereas BidQueryItem uses tag 9 for the field of the same name.
    /// </summary>
    private int _reachBidPriceMax;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"reachBidPriceMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int reachBidPriceMax
    {
      get { return _reachBidPriceMax; }
      set { _reachBidPriceMax = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0353_BidSelfBidInfoReqMessage")]
  public partial class C0353_BidSelfBidInfoReqMessage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Message with no declared fields. It encodes to zero bytes unless extension data was
    /// attached, and any incoming tags land in extensionObject.
    /// </summary>
    public C0353_BidSelfBidInfoReqMessage() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0355_BidRecordsReqMessage")]
  public partial class C0355_BidRecordsReqMessage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same empty shape as C0353_BidSelfBidInfoReqMessage. On the wire the two are identical, so
    /// only the surrounding framing can tell them apart.
    /// </summary>
    public C0355_BidRecordsReqMessage() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0355_BidRecordsRespMessage")]
  public partial class C0355_BidRecordsRespMessage : global::ProtoBuf.IExtensible
  {
    public C0355_BidRecordsRespMessage() {}
    
    /// <summary>
    /// Record list at tag 1, followed by a single int at tag 2. The list is appended into on decode
    /// and is never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BidRecordItem> _recordItems = new global::System.Collections.Generic.List<BidRecordItem>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"recordItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BidRecordItem> recordItems
    {
      get { return _recordItems; }
    }
    
    private int _bidTokenType;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"bidTokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int bidTokenType
    {
      get { return _bidTokenType; }
      set { _bidTokenType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BidRecordItem")]
  public partial class BidRecordItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One record row, made of four strings and two ints.
    /// </summary>
    public BidRecordItem() {}
    
    private string _guildId = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"guildId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string guildId
    {
      get { return _guildId; }
      set { _guildId = value; }
    }
    /// <summary>
    /// Kept as a string, so whatever text the sender supplies is stored verbatim and no parsing
    /// happens here.
    /// </summary>
    private string _time = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string time
    {
      get { return _time; }
      set { _time = value; }
    }
    private string _goodsName = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"goodsName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string goodsName
    {
      get { return _goodsName; }
      set { _goodsName = value; }
    }
    /// <summary>
    /// Tag 4 int, where the other monetary-looking fields in this group are also ints. Values past
    /// int.MaxValue cannot be represented.
    /// </summary>
    private int _price;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }
    private string _info = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }
    /// <summary>
    /// Tag 6 int, not constrained to any range by this code.
    /// </summary>
    private int _goodsQuality;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"goodsQuality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int goodsQuality
    {
      get { return _goodsQuality; }
      set { _goodsQuality = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
namespace ProtoBubble
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1008_BubbleNewNotifyMessage")]
  public partial class C1008_BubbleNewNotifyMessage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Notice carrying a list of bubble entries under tag 1. An empty notice has an empty body.
    /// </summary>
    public C1008_BubbleNewNotifyMessage() {}
    
    /// <summary>
    /// Same readonly append-only list pattern. Entries keep the order in which they appear in the
    /// payload.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BubbleItem> _items = new global::System.Collections.Generic.List<BubbleItem>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BubbleItem> items
    {
      get { return _items; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BubbleItem")]
  public partial class BubbleItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Entry with an int type, two optional nested objects and an int key. The shown code does not
    /// tie the value of type to which nested object is set, so either, both or neither may be null.
    /// </summary>
    public BubbleItem() {}
    
    private int _type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// The explicit null initializer matches the DefaultValue(null) below, so a null roleItem is
    /// skipped on write and stays null after reading.
    /// </summary>
    private BubbleRoleItem _roleItem = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"roleItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BubbleRoleItem roleItem
    {
      get { return _roleItem; }
      set { _roleItem = value; }
    }
    /// <summary>
    /// Same optional nested pattern at tag 3. Consumers must null-check teamItem independently of
    /// roleItem.
    /// </summary>
    private BubbleTeamItem _teamItem = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"teamItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BubbleTeamItem teamItem
    {
      get { return _teamItem; }
      set { _teamItem = value; }
    }
    /// <summary>
    /// Tag 4 int. Nothing here enforces uniqueness across entries in one notice.
    /// </summary>
    private int _key;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int key
    {
      get { return _key; }
      set { _key = value; }
    }
    /// <summary>
    /// Extension store for this entry. Each nested item keeps its own store, separate from the
    /// enclosing notice's store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
}
