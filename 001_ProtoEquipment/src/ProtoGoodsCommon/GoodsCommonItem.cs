/*
 * Declares protobuf-net message contracts for goods records. There is a general record, several
 * small per-kind records, and nested pieces such as auction prices and god attributes. Each class
 * is a property bag over private fields, and protobuf-net maps each property to a wire field
 * through its ProtoMember number. Nested messages are referenced by property type, and repeated
 * ones are exposed as read-only lists that callers fill in place. Every class implements
 * IExtensible, so fields a class does not declare survive a read and a later write.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
#region Designer generated code

using pb = global::ProtoBuf;
using global::System;
using global::System.Collections.Generic;

namespace ProtoGoodsCommon
{
  /// <summary>
  /// General goods record. ProtoContract's Name fixes the message name used in schemas. Field
  /// numbers 1 to 15 and 18 to 21 are declared here; data arriving under 16 or 17 is not bound to a
  /// property and goes to the extension object.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GoodsCommonItem")]
  [global::System.Serializable]
  public class GoodsCommonItem : pb::IExtensible
  {
    /// <summary>
    /// protobuf-net creates an instance through this parameterless constructor and then assigns
    /// fields as they are read. Field initializers therefore supply the value of any field missing
    /// from the message.
    /// </summary>
    public GoodsCommonItem() {}

    /// <summary>
    /// Starts at 0; a message without field 1 leaves it at 0.
    /// </summary>
    private int _type;
    /// <summary>
    /// Because IsRequired is false and DefaultValue is 0, a value of 0 is not written at all, so a
    /// reader cannot tell an explicit 0 from an absent field. TwosComplement is the plain varint
    /// form: small positives take one byte, while any negative value, for example -1, takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// The same omission rule applies: a goodsId of 0 is never written, so 0 cannot be sent as a
    /// meaningful id.
    /// </summary>
    private int _goodsId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int goodsId
    {
      get { return _goodsId; }
      set { _goodsId = value; }
    }

    /// <summary>
    /// Initialized to an empty string rather than null, so a message lacking field 3 reads back as
    /// "" and callers need no null check for that case.
    /// </summary>
    private string _name = string.Empty;
    /// <summary>
    /// DataFormat.Default for a string means a length-prefixed UTF-8 value. With DefaultValue(""),
    /// an empty name is left off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    private int _imageId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"imageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int imageId
    {
      get { return _imageId; }
      set { _imageId = value; }
    }

    private int _bindType;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bindType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bindType
    {
      get { return _bindType; }
      set { _bindType = value; }
    }

    private int _priceSilver;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"priceSilver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int priceSilver
    {
      get { return _priceSilver; }
      set { _priceSilver = value; }
    }

    private int _qualityType;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"qualityType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int qualityType
    {
      get { return _qualityType; }
      set { _qualityType = value; }
    }

    private int _effectId;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"effectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int effectId
    {
      get { return _effectId; }
      set { _effectId = value; }
    }

    private int _level;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// Behaves like name. It starts empty, an empty value is omitted on write, and a missing field
    /// 10 reads back as "".
    /// </summary>
    private string _desc = string.Empty;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }

    private int _secondType;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"secondType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int secondType
    {
      get { return _secondType; }
      set { _secondType = value; }
    }

    private int _levelLimit;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"levelLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int levelLimit
    {
      get { return _levelLimit; }
      set { _levelLimit = value; }
    }

    /// <summary>
    /// The bool fields follow the same default rule: false is not written, while true costs a tag
    /// plus a one-byte varint.
    /// </summary>
    private bool _againConfirm;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"againConfirm", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool againConfirm
    {
      get { return _againConfirm; }
      set { _againConfirm = value; }
    }

    private bool _proceed;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"proceed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool proceed
    {
      get { return _proceed; }
      set { _proceed = value; }
    }

    private bool _decomposition;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"decomposition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool decomposition
    {
      get { return _decomposition; }
      set { _decomposition = value; }
    }

    /// <summary>
    /// A read-only list with no setter, so deserialization adds decoded items into this same
    /// instance. Each element goes on the wire as its own field-18 entry, and an empty list writes
    /// nothing. Deserializing into an object that already holds items appends to them instead of
    /// replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GoodsAuctionPriceItem> _auctionPriceItems = new global::System.Collections.Generic.List<GoodsAuctionPriceItem>();
    /// <summary>
    /// Repeated members carry no IsRequired or DefaultValue. Presence is expressed only by how many
    /// entries occur.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, Name=@"auctionPriceItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GoodsAuctionPriceItem> auctionPriceItems
    {
      get { return _auctionPriceItems; }
    }

    /// <summary>
    /// Numbered 19, after the gap at 16 and 17. The numbers, not the declaration order, identify
    /// fields on the wire, so renumbering breaks compatibility with peers using the existing
    /// numbers.
    /// </summary>
    private int _useGotoId;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"useGotoId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int useGotoId
    {
      get { return _useGotoId; }
      set { _useGotoId = value; }
    }

    private bool _canGiveNpc;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"canGiveNpc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool canGiveNpc
    {
      get { return _canGiveNpc; }
      set { _canGiveNpc = value; }
    }

    private bool _canChildTravel;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"canChildTravel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool canChildTravel
    {
      get { return _canChildTravel; }
      set { _canChildTravel = value; }
    }

    /// <summary>
    /// Holds fields read from the wire whose numbers no property declares. It stays null until
    /// protobuf-net asks for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation called by protobuf-net. With createIfMissing false it
    /// returns the current object, possibly null; with true it creates one lazily through the ref
    /// parameter. Unknown fields are written back on the next serialization of the same instance.
    /// </summary>
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Element type of GoodsCommonItem.auctionPriceItems, with three optional scalar fields numbered
  /// 1 to 3. An element whose fields are all at their defaults and that has no extension data
  /// serializes to an empty message, yet it still counts as one list entry.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GoodsAuctionPriceItem")]
  [global::System.Serializable]
  public class GoodsAuctionPriceItem : pb::IExtensible
  {
    public GoodsAuctionPriceItem() {}

    /// <summary>
    /// tokenType and price use varint encoding, so a 0 is omitted, and on read a missing value
    /// becomes 0.
    /// </summary>
    private int _tokenType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tokenType
    {
      get { return _tokenType; }
      set { _tokenType = value; }
    }

    private int _price;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }

    /// <summary>
    /// A false value is omitted, so only true is ever sent.
    /// </summary>
    private bool _auctionModify;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"auctionModify", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool auctionModify
    {
      get { return _auctionModify; }
      set { _auctionModify = value; }
    }

    /// <summary>
    /// Unknown-field storage for auction price entries, handled the same way as in GoodsCommonItem.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Record with four optional fields: two integers, a bool and another integer. All default to 0
  /// or false and are omitted when at that default.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GoodsFoodItem")]
  [global::System.Serializable]
  public class GoodsFoodItem : pb::IExtensible
  {
    public GoodsFoodItem() {}

    private int _coolDownId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"coolDownId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int coolDownId
    {
      get { return _coolDownId; }
      set { _coolDownId = value; }
    }

    /// <summary>
    /// Plain int varint field. No unit or range is enforced here, and negative values are accepted
    /// and cost ten bytes on the wire.
    /// </summary>
    private int _coolDownTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"coolDownTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int coolDownTime
    {
      get { return _coolDownTime; }
      set { _coolDownTime = value; }
    }

    /// <summary>
    /// autoUse is written only when true.
    /// </summary>
    private bool _autoUse;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"autoUse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool autoUse
    {
      get { return _autoUse; }
      set { _autoUse = value; }
    }

    private int _useEffectId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"useEffectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int useEffectId
    {
      get { return _useEffectId; }
      set { _useEffectId = value; }
    }

    /// <summary>
    /// Extension storage for unknown fields of GoodsFoodItem.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Four integer fields numbered 1 to 4, all with the varint default rule. No validation is
  /// applied to the color values or to the ids.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GoodsTitleItem")]
  [global::System.Serializable]
  public class GoodsTitleItem : pb::IExtensible
  {
    public GoodsTitleItem() {}

    /// <summary>
    /// Any int is accepted, and a negative value takes ten bytes as a varint.
    /// </summary>
    private int _nameColor;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nameColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nameColor
    {
      get { return _nameColor; }
      set { _nameColor = value; }
    }

    private int _strokeColor;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strokeColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int strokeColor
    {
      get { return _strokeColor; }
      set { _strokeColor = value; }
    }

    /// <summary>
    /// A 0 here is omitted on write and indistinguishable from absent.
    /// </summary>
    private int _backImageId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"backImageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int backImageId
    {
      get { return _backImageId; }
      set { _backImageId = value; }
    }

    private int _titleEffectId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"titleEffectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int titleEffectId
    {
      get { return _titleEffectId; }
      set { _titleEffectId = value; }
    }

    /// <summary>
    /// Extension storage for unknown fields of GoodsTitleItem.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds only a repeated list of ProtoCommon.AttriTypeValueItem under field 1. With an empty list
  /// and no extension data, the whole message serializes to zero bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GoodsGemItem")]
  [global::System.Serializable]
  public class GoodsGemItem : pb::IExtensible
  {
    public GoodsGemItem() {}

    /// <summary>
    /// Read-only list filled in place by the deserializer. Callers add or clear items rather than
    /// assign a new list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _items = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> items
    {
      get { return _items; }
    }

    /// <summary>
    /// Extension storage for unknown fields of GoodsGemItem.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Equipment record, the largest contract here. Its field numbers are not declared in ascending
  /// order: resId2 is 14 but follows resId at 2, and baseBattleScore is 8 but follows attrItems at
  /// 4. Numbers 18 and 25 are not declared, so values under them go to the extension object.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GoodsEquipmentItem")]
  [global::System.Serializable]
  public class GoodsEquipmentItem : pb::IExtensible
  {
    /// <summary>
    /// Parameterless constructor needed for protobuf-net to create instances on read.
    /// </summary>
    public GoodsEquipmentItem() {}

    private int _career;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int career
    {
      get { return _career; }
      set { _career = value; }
    }

    private int _resId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"resId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int resId
    {
      get { return _resId; }
      set { _resId = value; }
    }

    /// <summary>
    /// Wire number 14, even though it is declared third. Only the number matters for compatibility.
    /// </summary>
    private int _resId2;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"resId2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int resId2
    {
      get { return _resId2; }
      set { _resId2 = value; }
    }

    private int _battleScore;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleScore
    {
      get { return _battleScore; }
      set { _battleScore = value; }
    }

    /// <summary>
    /// Repeated ProtoCommon.AttriTypeValueItem entries under field 4. Elements are added to this
    /// existing list on read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _attrItems = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
    [global::ProtoBuf.ProtoMember(4, Name=@"attrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> attrItems
    {
      get { return _attrItems; }
    }

    /// <summary>
    /// Wire number 8, placed out of order among the declarations. It is a separate field from
    /// battleScore (3), and nothing here derives one from the other.
    /// </summary>
    private int _baseBattleScore;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"baseBattleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int baseBattleScore
    {
      get { return _baseBattleScore; }
      set { _baseBattleScore = value; }
    }

    private int _suitId;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"suitId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int suitId
    {
      get { return _suitId; }
      set { _suitId = value; }
    }

    /// <summary>
    /// A second, independent list of the same element type under field 6. Items sent under 4 and 6
    /// never mix because each number fills its own list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _strengthenAttrItems = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
    [global::ProtoBuf.ProtoMember(6, Name=@"strengthenAttrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> strengthenAttrItems
    {
      get { return _strengthenAttrItems; }
    }

    private int _strengthenLevel;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"strengthenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int strengthenLevel
    {
      get { return _strengthenLevel; }
      set { _strengthenLevel = value; }
    }

    private int _polishNum;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"polishNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int polishNum
    {
      get { return _polishNum; }
      set { _polishNum = value; }
    }

    /// <summary>
    /// Despite its singular name, this is a repeated list of ProtoCommon.AttributeWithStarItem
    /// under field 9, and it may hold any number of entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ProtoCommon.AttributeWithStarItem> _extraAttrItem = new global::System.Collections.Generic.List<ProtoCommon.AttributeWithStarItem>();
    [global::ProtoBuf.ProtoMember(9, Name=@"extraAttrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ProtoCommon.AttributeWithStarItem> extraAttrItem
    {
      get { return _extraAttrItem; }
    }

    private int _gemType;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"gemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gemType
    {
      get { return _gemType; }
      set { _gemType = value; }
    }

    /// <summary>
    /// holeNum and gemItems are separate fields. Nothing in this class ties the number of gemItems
    /// to holeNum, so any check between them must happen elsewhere.
    /// </summary>
    private int _holeNum;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"holeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int holeNum
    {
      get { return _holeNum; }
      set { _holeNum = value; }
    }

    /// <summary>
    /// Repeated GoodsEquipmentGemItem entries under field 12, filled in place on read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GoodsEquipmentGemItem> _gemItems = new global::System.Collections.Generic.List<GoodsEquipmentGemItem>();
    [global::ProtoBuf.ProtoMember(12, Name=@"gemItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GoodsEquipmentGemItem> gemItems
    {
      get { return _gemItems; }
    }

    /// <summary>
    /// A nested message reference that defaults to null. A null value is not written, and a reader
    /// that sees no field 15 leaves it null, so consumers must check for null before use.
    /// </summary>
    private TokenAndGoodsNumItem _strengthenConsume = null;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"strengthenConsume", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TokenAndGoodsNumItem strengthenConsume
    {
      get { return _strengthenConsume; }
      set { _strengthenConsume = value; }
    }

    private int _starLevel;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"starLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int starLevel
    {
      get { return _starLevel; }
      set { _starLevel = value; }
    }

    /// <summary>
    /// The only float in the file.
    /// </summary>
    private float _starAddRate;
    /// <summary>
    /// FixedSize stores the float as four raw bytes whenever it is written. A value of 0.0f equals
    /// the default and is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"starAddRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float starAddRate
    {
      get { return _starAddRate; }
      set { _starAddRate = value; }
    }

    private int _starEffectId;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"starEffectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int starEffectId
    {
      get { return _starEffectId; }
      set { _starEffectId = value; }
    }

    private bool _openStar;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"openStar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool openStar
    {
      get { return _openStar; }
      set { _openStar = value; }
    }

    /// <summary>
    /// The only field in this file using ZigZag encoding.
    /// </summary>
    private int _luck;
    /// <summary>
    /// ZigZag maps signed values to small unsigned ones: -1 becomes 1 and 1 becomes 2, each one
    /// byte, instead of the ten bytes TwosComplement needs for -1. Peers must decode it the same
    /// way; a reader using plain varint would see a written -1 as 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"luck", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int luck
    {
      get { return _luck; }
      set { _luck = value; }
    }

    /// <summary>
    /// Repeated GoodsLiteItem entries under field 22, appended to this list on read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GoodsLiteItem> _luckConsumes = new global::System.Collections.Generic.List<GoodsLiteItem>();
    [global::ProtoBuf.ProtoMember(22, Name=@"luckConsumes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GoodsLiteItem> luckConsumes
    {
      get { return _luckConsumes; }
    }

    private bool _openLuck;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"openLuck", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool openLuck
    {
      get { return _openLuck; }
      set { _openLuck = value; }
    }

    /// <summary>
    /// Plain varint int. Nothing here keeps starLevel at or below maxStarLevel.
    /// </summary>
    private int _maxStarLevel;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"maxStarLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxStarLevel
    {
      get { return _maxStarLevel; }
      set { _maxStarLevel = value; }
    }

    private bool _superGod;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"superGod", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool superGod
    {
      get { return _superGod; }
      set { _superGod = value; }
    }

    /// <summary>
    /// Repeated GodAttrItem entries under field 27. GodAttrItem is declared at the end of this
    /// file.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GodAttrItem> _godAttrItems = new global::System.Collections.Generic.List<GodAttrItem>();
    [global::ProtoBuf.ProtoMember(27, Name=@"godAttrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GodAttrItem> godAttrItems
    {
      get { return _godAttrItems; }
    }

    private bool _upgrade;
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"upgrade", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool upgrade
    {
      get { return _upgrade; }
      set { _upgrade = value; }
    }

    /// <summary>
    /// Extension storage for unknown fields of GoodsEquipmentItem, including anything sent under 18
    /// or 25.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps a single optional ProtoCommon.AttriTypeValueItem under field 1.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GoodsAccItem")]
  [global::System.Serializable]
  public class GoodsAccItem : pb::IExtensible
  {
    public GoodsAccItem() {}

    /// <summary>
    /// Defaults to null. A null is not written, and a message without field 1 leaves it null on
    /// read.
    /// </summary>
    private ProtoCommon.AttriTypeValueItem _item = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoCommon.AttriTypeValueItem item
    {
      get { return _item; }
      set { _item = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single-field record holding an int under field 1. A 0 is omitted, so an instance at the
  /// default with no extension data serializes to nothing.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GoodsSkillBookItem")]
  [global::System.Serializable]
  public class GoodsSkillBookItem : pb::IExtensible
  {
    public GoodsSkillBookItem() {}

    private int _skillId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skillId
    {
      get { return _skillId; }
      set { _skillId = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two optional int fields, each omitted when 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GoodsSoulItem")]
  [global::System.Serializable]
  public class GoodsSoulItem : pb::IExtensible
  {
    public GoodsSoulItem() {}

    private int _score;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }

    private int _verveLevel;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"verveLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int verveLevel
    {
      get { return _verveLevel; }
      set { _verveLevel = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single int field under number 1, following the same zero-omission rule as the other scalar
  /// records.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GoodsPartnerItem")]
  [global::System.Serializable]
  public class GoodsPartnerItem : pb::IExtensible
  {
    public GoodsPartnerItem() {}

    private int _partnerId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"partnerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int partnerId
    {
      get { return _partnerId; }
      set { _partnerId = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single int field under number 1, with the same zero-omission rule.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GoodsAnqiItem")]
  [global::System.Serializable]
  public class GoodsAnqiItem : pb::IExtensible
  {
    public GoodsAnqiItem() {}

    private int _anqiId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"anqiId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int anqiId
    {
      get { return _anqiId; }
      set { _anqiId = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two optional int fields, day and targetId. No range is enforced on either, and negative values
  /// are accepted.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GoodsCouponItem")]
  [global::System.Serializable]
  public class GoodsCouponItem : pb::IExtensible
  {
    public GoodsCouponItem() {}

    private int _day;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int day
    {
      get { return _day; }
      set { _day = value; }
    }

    private int _targetId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"targetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int targetId
    {
      get { return _targetId; }
      set { _targetId = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Element type of GoodsEquipmentItem.godAttrItems. It pairs an int with one nested
  /// ProtoCommon.AttriTypeValueItem, and either part may be absent independently.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GodAttrItem")]
  [global::System.Serializable]
  public class GodAttrItem : pb::IExtensible
  {
    public GodAttrItem() {}

    private int _quality;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int quality
    {
      get { return _quality; }
      set { _quality = value; }
    }

    /// <summary>
    /// Defaults to null, which is not written. Readers see null when field 2 is missing, even if
    /// quality is set.
    /// </summary>
    private ProtoCommon.AttriTypeValueItem _godAttrItem = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"godAttrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoCommon.AttriTypeValueItem godAttrItem
    {
      get { return _godAttrItem; }
      set { _godAttrItem = value; }
    }

    /// <summary>
    /// Extension storage for unknown fields of GodAttrItem, kept across a read followed by a write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  #endregion
  
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
