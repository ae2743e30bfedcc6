/*
 * Defines protobuf-net data contracts for a set of numbered request, response and notification
 * messages, plus the item records that some of them embed. Each class is a property bag whose
 * ProtoMember tag numbers, not its C# names, decide where each value sits on the wire, so a peer
 * reading the same bytes must agree on every tag and data format. Every message class carries a
 * string id at tag 1, and request and response classes that share a numeric prefix come in pairs.
 * ChildToddlerItem nests a list of ChildToddlerTrainItem, and ChildCareerItem nests a list of
 * ChildCareerDetailItem, so one serialize call writes the whole tree. No state is shared between
 * instances; each object keeps its own extension store for fields its contract does not declare.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoChild
{
  /// <summary>
  /// The contract Name sets the message name protobuf-net uses when it describes the schema, and it
  /// is kept separate from the C# class name, so renaming the class does not change that name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ChildInfantNannyItem")]
  public class ChildInfantNannyItem : ProtoBuf.IExtensible
  {

    private int _days;
    /// <summary>
    /// A nested message reference that stays null until it is assigned or read from input. While it
    /// is null the serializer writes nothing for tag 2, so a reader sees no token at all rather
    /// than an empty one.
    /// </summary>
    private ProtoCommon.TokenTypeValueItem _costToken;
    /// <summary>
    /// TwosComplement writes the int as a plain varint. Non-negative values stay short, but any
    /// negative value, such as -1, is sign-extended to 64 bits and takes ten bytes. Because
    /// IsRequired is false and the default is 0, a value of 0 is left off the wire and a reader
    /// gets 0 back when the field is absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int days
    {
      get { return _days; }
      set { _days = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"costToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ProtoCommon.TokenTypeValueItem))]
    public ProtoCommon.TokenTypeValueItem costToken
    {
      get { return _costToken; }
      set { _costToken = value; }
    }

    #region IExtensible
    /// <summary>
    /// Created lazily and owned by this instance alone. It holds fields whose tags this contract
    /// does not know, so a message read from a newer peer can be written out again without losing
    /// them.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface member, so it is reachable only through an IExtensible reference. With
    /// createIfMissing false it can return null when no unknown field has been seen. With true, the
    /// Extensible helper allocates the store into the ref field, so later calls reuse the same
    /// object.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion

  }

  /// <summary>
  /// The request half of the 1907 pair. It names the target by id and picks a kind with type, and
  /// the matching response reports the outcome.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "C1907_ChildInfantAddDimensionReqMessage")]
  public class C1907_ChildInfantAddDimensionReqMessage : ProtoBuf.IExtensible
  {

    /// <summary>
    /// Starts as an empty string rather than null. Combined with DefaultValue(""), an empty id is
    /// not written, and a reader that finds no tag 1 keeps the empty string.
    /// </summary>
    private string _id = string.Empty;
    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// ZigZag is the signed varint encoding, which maps 0 to 0, -1 to 1, 1 to 2 and -2 to 3. Small
    /// negative values therefore stay one byte, unlike TwosComplement. Changing this format changes
    /// the bytes on the wire, so both sides must use the same setting for tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    #region IExtensible
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion

  }

  /// <summary>
  /// Response for the 1907 request. It carries the outcome in success and failInfo and the
  /// resulting numbers in tags 4 to 6.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "C1907_ChildInfantAddDimensionRespMessage")]
  public class C1907_ChildInfantAddDimensionRespMessage : ProtoBuf.IExtensible
  {

    private string _id = string.Empty;
    /// <summary>
    /// Defaults to false, and a false value is never written because it equals the declared
    /// default. A response with no tag 2 therefore reads as a failure.
    /// </summary>
    private bool _success;
    /// <summary>
    /// Empty by default and, like id, omitted from the output when empty, so a successful response
    /// usually carries no tag 3.
    /// </summary>
    private string _failInfo = string.Empty;
    private int _addType;
    private int _newValue;
    private int _newNannyTimeLeft;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool success
    {
      get { return _success; }
      set { _success = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"failInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string failInfo
    {
      get { return _failInfo; }
      set { _failInfo = value; }
    }

    /// <summary>
    /// Declared with TwosComplement, while the request's type field uses ZigZag. A negative addType
    /// written here costs ten bytes, where the same value in the request costs one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"addType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int addType
    {
      get { return _addType; }
      set { _addType = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"newValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int newValue
    {
      get { return _newValue; }
      set { _newValue = value; }
    }

    /// <summary>
    /// Like the other int fields here, a value of 0 is not written. A reader cannot tell an
    /// explicit zero from an absent field; both come back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"newNannyTimeLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int newNannyTimeLeft
    {
      get { return _newNannyTimeLeft; }
      set { _newNannyTimeLeft = value; }
    }

    #region IExtensible
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion

  }

  /// <summary>
  /// Request for the 1908 pair. It names a target by id and asks for a count of days, using the
  /// same tag-2 layout as the days field in ChildInfantNannyItem.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "C1908_ChildInfantUseNannyReqMessage")]
  public class C1908_ChildInfantUseNannyReqMessage : ProtoBuf.IExtensible
  {

    private string _id = string.Empty;
    private int _days;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// TwosComplement varint, so a negative days value would be encoded in ten bytes. No range
    /// check happens here; the setter stores whatever it is given.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int days
    {
      get { return _days; }
      set { _days = value; }
    }

    #region IExtensible
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion

  }

  /// <summary>
  /// Response for the 1908 pair. Its success, failInfo and newNannyTimeLeft fields reuse the tag
  /// layout of the 1907 response for tags 1 to 3, but newNannyTimeLeft moves to tag 4 here instead
  /// of tag 6.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "C1908_ChildInfantUseNannyRespMessage")]
  public class C1908_ChildInfantUseNannyRespMessage : ProtoBuf.IExtensible
  {

    private string _id = string.Empty;
    private bool _success;
    private string _failInfo = string.Empty;
    private int _newNannyTimeLeft;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool success
    {
      get { return _success; }
      set { _success = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"failInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string failInfo
    {
      get { return _failInfo; }
      set { _failInfo = value; }
    }

    /// <summary>
    /// Tag 4 in this class but tag 6 in the 1907 response. Code that copies fields between the two
    /// must go by property, not by tag number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"newNannyTimeLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int newNannyTimeLeft
    {
      get { return _newNannyTimeLeft; }
      set { _newNannyTimeLeft = value; }
    }

    #region IExtensible
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion

  }

  /// <summary>
  /// Notification message with only an id. There is no paired request class; an instance with an
  /// empty id serializes to no fields at all, apart from any preserved extension data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "C1909_ChildInfantCompleteNotifyMessage")]
  public class C1909_ChildInfantCompleteNotifyMessage : ProtoBuf.IExtensible
  {

    private string _id = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }

    #region IExtensible
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion

  }

  /// <summary>
  /// Record describing a state with counters (leftTimes and totalTimes, curValue and maxValue), a
  /// goods item with its add value, restore timing, and the list of train choices. It is read and
  /// written as a nested message wherever another contract embeds it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ChildToddlerItem")]
  public class ChildToddlerItem : ProtoBuf.IExtensible
  {

    private int _leftTimes;
    private int _totalTimes;
    /// <summary>
    /// Readonly and created with the object, so the list is never null. protobuf-net fills a
    /// get-only list by adding to it, so reading into an instance that already holds items appends
    /// rather than replaces. Clear it first when reusing an instance.
    /// </summary>
    private readonly List<ProtoCommon.AttriTypeValueItem> _attributeItems = new List<ProtoCommon.AttriTypeValueItem>();
    private int _curValue;
    private int _maxValue;
    private ProtoGoodsCommon.GoodsLiteItem _goodsItem;
    private int _goodsAddValue;
    private int _offset;
    private int _restoreInterval;
    private int _restoreValue;
    private int _timeLeft;
    private readonly List<ChildToddlerTrainItem> _trainItems = new List<ChildToddlerTrainItem>();
    /// <summary>
    /// Tags 1 through 12 in this class are contiguous. A new field needs a new, unused tag, because
    /// reusing a number would make old readers decode it as the earlier field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"leftTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int leftTimes
    {
      get { return _leftTimes; }
      set { _leftTimes = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"totalTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int totalTimes
    {
      get { return _totalTimes; }
      set { _totalTimes = value; }
    }

    /// <summary>
    /// A repeated field with no IsRequired or DefaultValue. An empty list writes nothing, and each
    /// element is written as its own length-prefixed AttriTypeValueItem entry under tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name = @"attributeItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ProtoCommon.AttriTypeValueItem> attributeItems
    {
      get { return _attributeItems; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"curValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int curValue
    {
      get { return _curValue; }
      set { _curValue = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"maxValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int maxValue
    {
      get { return _maxValue; }
      set { _maxValue = value; }
    }

    /// <summary>
    /// A null goodsItem writes nothing for tag 6, so a reader gets null and must check before using
    /// it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ProtoGoodsCommon.GoodsLiteItem))]
    public ProtoGoodsCommon.GoodsLiteItem goodsItem
    {
      get { return _goodsItem; }
      set { _goodsItem = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"goodsAddValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int goodsAddValue
    {
      get { return _goodsAddValue; }
      set { _goodsAddValue = value; }
    }

    /// <summary>
    /// Plain signed int in TwosComplement. A negative offset is allowed by the code but takes ten
    /// bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int offset
    {
      get { return _offset; }
      set { _offset = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"restoreInterval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int restoreInterval
    {
      get { return _restoreInterval; }
      set { _restoreInterval = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"restoreValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int restoreValue
    {
      get { return _restoreValue; }
      set { _restoreValue = value; }
    }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"timeLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int timeLeft
    {
      get { return _timeLeft; }
      set { _timeLeft = value; }
    }

    /// <summary>
    /// Holds the train choices as nested ChildToddlerTrainItem messages in list order. The order is
    /// kept through a round trip, and duplicates are not rejected.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, Name = @"trainItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ChildToddlerTrainItem> trainItems
    {
      get { return _trainItems; }
    }

    #region IExtensible
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion

  }

  /// <summary>
  /// One train choice inside ChildToddlerItem.trainItems. It has an int id at tag 1, unlike the
  /// message classes, whose id is a string. A 1910 request selects one of these choices through its
  /// int trainId field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ChildToddlerTrainItem")]
  public class ChildToddlerTrainItem : ProtoBuf.IExtensible
  {

    private int _id;
    private string _name = string.Empty;
    private int _iconId;
    private ProtoCommon.TokenTypeValueItem _costToken;
    private int _costFatigue;
    /// <summary>
    /// Same get-only list pattern as in ChildToddlerItem. It is never null, and deserializing into
    /// a reused instance appends to whatever it already holds.
    /// </summary>
    private readonly List<ProtoCommon.AttriTypeValueItem> _attributeItems = new List<ProtoCommon.AttriTypeValueItem>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iconId
    {
      get { return _iconId; }
      set { _iconId = value; }
    }

    /// <summary>
    /// Null unless set. When null, no cost token is sent, and a reader gets null rather than an
    /// empty token.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"costToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ProtoCommon.TokenTypeValueItem))]
    public ProtoCommon.TokenTypeValueItem costToken
    {
      get { return _costToken; }
      set { _costToken = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"costFatigue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int costFatigue
    {
      get { return _costFatigue; }
      set { _costFatigue = value; }
    }

    [global::ProtoBuf.ProtoMember(6, Name = @"attributeItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ProtoCommon.AttriTypeValueItem> attributeItems
    {
      get { return _attributeItems; }
    }

    #region IExtensible
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion

  }

  /// <summary>
  /// Request for the 1910 pair. It names a target by string id and a choice by int trainId, the
  /// same type as ChildToddlerTrainItem.id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "C1910_ChildToddlerTrainReqMessage")]
  public class C1910_ChildToddlerTrainReqMessage : ProtoBuf.IExtensible
  {

    private string _id = string.Empty;
    private int _trainId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// A trainId of 0 is indistinguishable from an unset one, because 0 equals the default and is
    /// not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"trainId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int trainId
    {
      get { return _trainId; }
      set { _trainId = value; }
    }

    #region IExtensible
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion

  }

  /// <summary>
  /// Response for the 1910 pair. It returns three updated counters along with the usual success and
  /// failInfo fields, and any counter equal to 0 is left off the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "C1910_ChildToddlerTrainRespMessage")]
  public class C1910_ChildToddlerTrainRespMessage : ProtoBuf.IExtensible
  {

    private string _id = string.Empty;
    private bool _success;
    private string _failInfo = string.Empty;
    private int _newLeftTimes;
    private int _newFatigue;
    private int _newTimeLeft;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool success
    {
      get { return _success; }
      set { _success = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"failInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string failInfo
    {
      get { return _failInfo; }
      set { _failInfo = value; }
    }

    /// <summary>
    /// The three int results at tags 4 to 6 use TwosComplement. A reader that finds a field missing
    /// gets 0 for it, not the previous value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"newLeftTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int newLeftTimes
    {
      get { return _newLeftTimes; }
      set { _newLeftTimes = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"newFatigue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int newFatigue
    {
      get { return _newFatigue; }
      set { _newFatigue = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"newTimeLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int newTimeLeft
    {
      get { return _newTimeLeft; }
      set { _newTimeLeft = value; }
    }

    #region IExtensible
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion

  }

  /// <summary>
  /// Request for the 1911 pair. It carries only the target id, so the request holds no amount to
  /// add.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "C1911_ChildToddlerAddFatigueReqMessage")]
  public class C1911_ChildToddlerAddFatigueReqMessage : ProtoBuf.IExtensible
  {

    private string _id = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }

    #region IExtensible
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion

  }

  /// <summary>
  /// Response for the 1911 pair, with the same first three tags as the other responses and a single
  /// newFatigue result at tag 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "C1911_ChildToddlerAddFatigueRespMessage")]
  public class C1911_ChildToddlerAddFatigueRespMessage : ProtoBuf.IExtensible
  {

    private string _id = string.Empty;
    private bool _success;
    private string _failInfo = string.Empty;
    private int _newFatigue;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool success
    {
      get { return _success; }
      set { _success = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"failInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string failInfo
    {
      get { return _failInfo; }
      set { _failInfo = value; }
    }

    /// <summary>
    /// A newFatigue of 0 is omitted from the output; it is tag 4 here and tag 5 in the 1910
    /// response.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"newFatigue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int newFatigue
    {
      get { return _newFatigue; }
      set { _newFatigue = value; }
    }

    #region IExtensible
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion

  }

  /// <summary>
  /// Record holding one cost token, a list of attributes and a list of ChildCareerDetailItem
  /// choices, all serialized as one nested message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ChildCareerItem")]
  public class ChildCareerItem : ProtoBuf.IExtensible
  {

    private ProtoCommon.TokenTypeValueItem _costToken;
    private readonly List<ProtoCommon.AttriTypeValueItem> _attributeItems = new List<ProtoCommon.AttriTypeValueItem>();
    /// <summary>
    /// Get-only and never null, like the other lists. Entries keep their order, and the code does
    /// not check that their id values are unique.
    /// </summary>
    private readonly List<ChildCareerDetailItem> _items = new List<ChildCareerDetailItem>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"costToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ProtoCommon.TokenTypeValueItem))]
    public ProtoCommon.TokenTypeValueItem costToken
    {
      get { return _costToken; }
      set { _costToken = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name = @"attributeItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ProtoCommon.AttriTypeValueItem> attributeItems
    {
      get { return _attributeItems; }
    }

    /// <summary>
    /// Repeated nested messages under tag 3, each one written with the full ChildCareerDetailItem
    /// contract.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ChildCareerDetailItem> items
    {
      get { return _items; }
    }

    #region IExtensible
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion

  }

  /// <summary>
  /// One choice inside ChildCareerItem.items, with its int id at tag 1. The 1912 request's careerId
  /// field holds an int of the same type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ChildCareerDetailItem")]
  public class ChildCareerDetailItem : ProtoBuf.IExtensible
  {

    private int _id;
    private string _name = string.Empty;
    private int _iconId;
    private string _info = string.Empty;
    private string _videoRes = string.Empty;
    /// <summary>
    /// Get-only list of SkillItem entries from ProtoSkill. Reading into a reused instance adds to
    /// it rather than replacing it.
    /// </summary>
    private readonly List<ProtoSkill.SkillItem> _skillItems = new List<ProtoSkill.SkillItem>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iconId
    {
      get { return _iconId; }
      set { _iconId = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }

    /// <summary>
    /// Strings default to empty and are not written while empty, so name, info and videoRes each
    /// read back as an empty string when absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"videoRes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string videoRes
    {
      get { return _videoRes; }
      set { _videoRes = value; }
    }

    [global::ProtoBuf.ProtoMember(6, Name = @"skillItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ProtoSkill.SkillItem> skillItems
    {
      get { return _skillItems; }
    }

    #region IExtensible
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion

  }

  /// <summary>
  /// Request for the 1912 pair. It names a target by string id and a choice by int careerId.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "C1912_ChildCareerSelectReqMessage")]
  public class C1912_ChildCareerSelectReqMessage : ProtoBuf.IExtensible
  {

    private string _id = string.Empty;
    private int _careerId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"careerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int careerId
    {
      get { return _careerId; }
      set { _careerId = value; }
    }

    #region IExtensible
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion

  }

  /// <summary>
  /// Response for the 1912 pair. Instead of int counters, it returns a nested ShapeItem at tag 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "C1912_ChildCareerSelectRespMessage")]
  public class C1912_ChildCareerSelectRespMessage : ProtoBuf.IExtensible
  {

    private string _id = string.Empty;
    private bool _success;
    private string _failInfo = string.Empty;
    private ProtoCommon.ShapeItem _newShapeItem;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool success
    {
      get { return _success; }
      set { _success = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"failInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string failInfo
    {
      get { return _failInfo; }
      set { _failInfo = value; }
    }

    /// <summary>
    /// Null unless the sender set it. A reader gets null when tag 4 is absent, for example in a
    /// failed response that only fills failInfo.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"newShapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ProtoCommon.ShapeItem))]
    public ProtoCommon.ShapeItem newShapeItem
    {
      get { return _newShapeItem; }
      set { _newShapeItem = value; }
    }

    #region IExtensible
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion

  }

}
