/*
 * Declares the protobuf-net wire contracts for the gold body feature. The messages are a panel
 * response, an upgrade request/response pair keyed by pos, attribute and upgrade-tier
 * notifications, a description request/response and an exp-injection request/response.
 * GoldBodyEquPosItem nests optional opened, not-opened and upgrade-tier sub-messages. That type
 * and GoldBodyEquipUpgradeItem are reused by the panel list, the upgrade response and the tier
 * notification, so editing either one changes all those messages at once. Every class keeps its
 * own extension object, so fields it does not declare survive a read followed by a re-write.
 */
#pragma warning disable CS1591, CS0612, CS3021
#region Designer generated code

using pb = global::ProtoBuf;
namespace ProtoGoldBody {
  #region 全局面板响应
/// <summary>
/// The contract Name and each ProtoMember number together form the agreement with the peer.
/// Renumbering or reusing a tag makes existing data decode into the wrong member, so any added
/// member needs an unused number, 13 or higher here.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1050_GoldBodyPanelRespMessage")]
  public class C1050_GoldBodyPanelRespMessage : pb::IExtensible
  {
    /// <summary>
    /// With IsRequired false and DefaultValue 0, a status of 0 is not written at all. A reader that
    /// finds no field 1 keeps the initializer value 0, so "sent as 0" and "not sent" look the same
    /// to the receiver.
    /// </summary>
    private int _status = default(int);
    /// <summary>
    /// TwosComplement is the plain int32 varint. A small non-negative value such as 5 takes one
    /// byte (0x05), but any negative value such as -1 takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// The string.Empty initializer means a reader that finds no field 2 returns an empty string,
    /// not null. A value equal to DefaultValue("") is not written; the setter still accepts any
    /// value assigned to it.
    /// </summary>
    private string _info = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }

    private int _battleScore = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleScore
    {
      get { return _battleScore; }
      set { _battleScore = value; }
    }

    /// <summary>
    /// There is no setter because protobuf-net fills the list through the getter, adding one
    /// element per repeated field-4 entry in wire order. The field is readonly and initialized, so
    /// the list is never null; with no entries it is simply empty. Callers must add to it or clear
    /// it rather than replace it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> _attributes = new global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem>();
    [global::ProtoBuf.ProtoMember(4, Name=@"attributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> attributes
    {
      get { return _attributes; }
    }
  
    /// <summary>
    /// Fields 5 to 8 travel as four independent ints. The contract does not link
    /// currentRoleLevelRange to currentRate or nextRoleLevelRange to nextRate; any pairing is done
    /// by whatever reads them. Each one is omitted when it equals 0.
    /// </summary>
    private int _currentRoleLevelRange = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"currentRoleLevelRange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentRoleLevelRange
    {
      get { return _currentRoleLevelRange; }
      set { _currentRoleLevelRange = value; }
    }

    private int _currentRate = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"currentRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentRate
    {
      get { return _currentRate; }
      set { _currentRate = value; }
    }

    private int _nextRoleLevelRange = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nextRoleLevelRange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nextRoleLevelRange
    {
      get { return _nextRoleLevelRange; }
      set { _nextRoleLevelRange = value; }
    }

    private int _nextRate = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nextRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nextRate
    {
      get { return _nextRate; }
      set { _nextRate = value; }
    }

    /// <summary>
    /// currentYp also appears in C1052_GoldBodyEquPosUpgradeRespMessage (tag 4) and
    /// C1055_GoldBodyInjectExpRespMessage (tag 3). Only the member name matches across these
    /// messages; the tag number is set per message.
    /// </summary>
    private int _currentYp = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"currentYp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentYp
    {
      get { return _currentYp; }
      set { _currentYp = value; }
    }

    private int _maxYp = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"maxYp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxYp
    {
      get { return _maxYp; }
      set { _maxYp = value; }
    }

    private int _ypRate = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"ypRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ypRate
    {
      get { return _ypRate; }
      set { _ypRate = value; }
    }

    /// <summary>
    /// Elements keep the order in which the sender added them. Each element also carries its own
    /// pos field, which the wire does not require to match the element's list index.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::ProtoGoldBody.GoldBodyEquPosItem> _equPoses = new global::System.Collections.Generic.List<global::ProtoGoldBody.GoldBodyEquPosItem>();
    [global::ProtoBuf.ProtoMember(12, Name=@"equPoses", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::ProtoGoldBody.GoldBodyEquPosItem> equPoses
    {
      get { return _equPoses; }
    }

    /// <summary>
    /// Extensible.GetExtensionObject creates this store lazily, only when createIfMissing is true.
    /// It holds fields whose tags this class does not declare, so a message from a peer with extra
    /// members keeps that data on re-serialization.
    /// </summary>
    private pb::IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion

  #region 仙体装备位结构
/// <summary>
/// Each of the three nested members defaults to null and is omitted when null, so a receiver must
/// null-check openedInfo, notOpenInfo and upgradeInfo before dereferencing them. Nothing in the
/// contract forces the open flag to agree with which info member is set.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GoldBodyEquPosItem")]
  public class GoldBodyEquPosItem : pb::IExtensible
  {
    private int _pos = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }

    /// <summary>
    /// false equals the default and is not written; an absent field 2 reads back as false. The same
    /// applies to full (field 3).
    /// </summary>
    private bool _open = default(bool);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"open", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool open
    {
      get { return _open; }
      set { _open = value; }
    }

    private bool _full = default(bool);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"full", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool full
    {
      get { return _full; }
      set { _full = value; }
    }

    /// <summary>
    /// Written as a length-delimited sub-message under tag 4. When it is null the tag is skipped
    /// entirely, so the receiver sees the null default.
    /// </summary>
    private global::ProtoGoldBody.GoldBodyEquPosOpenedInfoItem _openedInfo = default(global::ProtoGoldBody.GoldBodyEquPosOpenedInfoItem);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"openedInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::ProtoGoldBody.GoldBodyEquPosOpenedInfoItem openedInfo
    {
      get { return _openedInfo; }
      set { _openedInfo = value; }
    }

    private global::ProtoGoldBody.GoldBodyEquPosNotOpenInfoItem _notOpenInfo = default(global::ProtoGoldBody.GoldBodyEquPosNotOpenInfoItem);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"notOpenInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::ProtoGoldBody.GoldBodyEquPosNotOpenInfoItem notOpenInfo
    {
      get { return _notOpenInfo; }
      set { _notOpenInfo = value; }
    }

    private global::ProtoGoldBody.GoldBodyEquipUpgradeItem _upgradeInfo = default(global::ProtoGoldBody.GoldBodyEquipUpgradeItem);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"upgradeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::ProtoGoldBody.GoldBodyEquipUpgradeItem upgradeInfo
    {
      get { return _upgradeInfo; }
      set { _upgradeInfo = value; }
    }
    private pb::IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries an attribute rate pair and a consume cost item, all optional. currentAttriRate and
  /// nextAttriRate are separate ints, and each is omitted when it is 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GoldBodyEquPosOpenedInfoItem")]
  public class GoldBodyEquPosOpenedInfoItem : pb::IExtensible
  {
    private int _currentAttriRate = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"currentAttriRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentAttriRate
    {
      get { return _currentAttriRate; }
      set { _currentAttriRate = value; }
    }

    private int _nextAttriRate = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nextAttriRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nextAttriRate
    {
      get { return _nextAttriRate; }
      set { _nextAttriRate = value; }
    }

    /// <summary>
    /// Uses the same TokenAndGoodsItem type as consume in GoldBodyEquPosNotOpenInfoItem, but each
    /// message gives it its own tag (3 here, 4 there). It stays null when the sender leaves it out.
    /// </summary>
    private global::ProtoGoodsCommon.TokenAndGoodsItem _consume = default(global::ProtoGoodsCommon.TokenAndGoodsItem);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"consume", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::ProtoGoodsCommon.TokenAndGoodsItem consume
    {
      get { return _consume; }
      set { _consume = value; }
    }
    private pb::IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds the attribute list, role level, relyPos, consume item and soulCond entry. Every scalar
  /// here is omitted when zero, and both nested members are omitted when null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GoldBodyEquPosNotOpenInfoItem")]
  public class GoldBodyEquPosNotOpenInfoItem : pb::IExtensible
  {
    /// <summary>
    /// Like the other repeated members, this list is filled through the getter, starts empty rather
    /// than null, and has no setter to replace it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> _openAttributes = new global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"openAttributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> openAttributes
    {
      get { return _openAttributes; }
    }
  
    private int _roleLevel = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int roleLevel
    {
      get { return _roleLevel; }
      set { _roleLevel = value; }
    }

    private int _relyPos = default(int);
    /// <summary>
    /// This is the only int in this file encoded as ZigZag rather than TwosComplement. ZigZag maps
    /// 0 to 0, -1 to 1, 1 to 2 and -2 to 3, so -1 takes one byte instead of ten. The peer must also
    /// read this field as sint32: otherwise a sent 1 arrives as varint 2 and is read as 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"relyPos", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int relyPos
    {
      get { return _relyPos; }
      set { _relyPos = value; }
    }

    private global::ProtoGoodsCommon.TokenAndGoodsItem _consume = default(global::ProtoGoodsCommon.TokenAndGoodsItem);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"consume", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::ProtoGoodsCommon.TokenAndGoodsItem consume
    {
      get { return _consume; }
      set { _consume = value; }
    }

    /// <summary>
    /// IntPairItem is a nested message that stays null when the sender omits field 5, so readers
    /// must null-check it before use.
    /// </summary>
    private global::ProtoCommon.IntPairItem _soulCond = default(global::ProtoCommon.IntPairItem);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"soulCond", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::ProtoCommon.IntPairItem soulCond
    {
      get { return _soulCond; }
      set { _soulCond = value; }
    }
    private pb::IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion
  #region 请求仙体装备位升级
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1052_GoldBodyEquPosUpgradeReqMessage")]
  public class C1052_GoldBodyEquPosUpgradeReqMessage : pb::IExtensible
  {
    /// <summary>
    /// pos 0 equals the default and is not written, so a request for pos 0 serializes to an empty
    /// body and still reads back as 0.
    /// </summary>
    private int _pos = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private pb::IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

/// <summary>
/// Returns status and info, the reissued GoldBodyEquPosItem for the position, and currentYp.
/// posItem is null when the sender omits it, so a receiver must check it before use.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1052_GoldBodyEquPosUpgradeRespMessage")]
  public class C1052_GoldBodyEquPosUpgradeRespMessage : pb::IExtensible
  {
    private int _status = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
    private string _info = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }

    /// <summary>
    /// Reuses the type held in C1050's equPoses list, so any member added to GoldBodyEquPosItem
    /// appears in both messages.
    /// </summary>
    private global::ProtoGoldBody.GoldBodyEquPosItem _posItem = default(global::ProtoGoldBody.GoldBodyEquPosItem);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"posItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::ProtoGoldBody.GoldBodyEquPosItem posItem
    {
      get { return _posItem; }
      set { _posItem = value; }
    }

    private int _currentYp = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"currentYp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentYp
    {
      get { return _currentYp; }
      set { _currentYp = value; }
    }
    private pb::IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion
  #region 仙体属性通知
  /// <summary>
  /// 部分属性改变
  /// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1053_GoldBodyAttributeNotifyMessage")]
  public class C1053_GoldBodyAttributeNotifyMessage : pb::IExtensible
  {
    /// <summary>
    /// A battleScore of 0 is not written and reads back as 0, which cannot be told apart from a
    /// missing value.
    /// </summary>
    private int _battleScore = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleScore
    {
      get { return _battleScore; }
      set { _battleScore = value; }
    }

    /// <summary>
    /// Same element type as C1050's attributes but under tag 2 here. It is filled through the
    /// getter and starts empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> _attributes = new global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"attributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> attributes
    {
      get { return _attributes; }
    }
    private pb::IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion
  #region 请求仙体玩法描述
/// <summary>
/// No members are declared, so the serialized body is zero bytes unless extension data is present.
/// The message type has to be known from outside the payload, because protobuf encodes no type
/// name.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1054_GoldBodyDescReqMessage")]
  public class C1054_GoldBodyDescReqMessage : pb::IExtensible
  {
    private pb::IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1054_GoldBodyDescRespMessage")]
  public class C1054_GoldBodyDescRespMessage : pb::IExtensible
  {
    /// <summary>
    /// Returned as field 1; a value equal to DefaultValue("") is not written.
    /// </summary>
    private string _desc = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    private pb::IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion
  #region 神体注入经验
/// <summary>
/// Another memberless request whose serialized body is empty; it is answered by
/// C1055_GoldBodyInjectExpRespMessage.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1055_GoldBodyInjectExpReqMessage")]
  public class C1055_GoldBodyInjectExpReqMessage : pb::IExtensible
  {
    private pb::IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

/// <summary>
/// Same status/info layout as the other responses in this file, followed by currentYp under tag 3
/// rather than the tag 4 that C1052's response uses.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1055_GoldBodyInjectExpRespMessage")]
  public class C1055_GoldBodyInjectExpRespMessage : pb::IExtensible
  {
    private int _status = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
    private string _info = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }

    private int _currentYp = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"currentYp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentYp
    {
      get { return _currentYp; }
      set { _currentYp = value; }
    }
    private pb::IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion
  #region 仙体装备位的升级信息通知
  /// <summary>
  /// 只通知档次改变的信息
  /// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1056_GoldBodyEquipUpgradeInfoNotifyMessage")]
  public class C1056_GoldBodyEquipUpgradeInfoNotifyMessage : pb::IExtensible
  {
    /// <summary>
    /// Identifies which position the tier change applies to; a pos of 0 is not written and reads as
    /// 0.
    /// </summary>
    private int _pos = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }

    /// <summary>
    /// Sent as a nested message. A notification whose upgradeInfo is null arrives with this member
    /// unset, so handlers must null-check it.
    /// </summary>
    private global::ProtoGoldBody.GoldBodyEquipUpgradeItem _upgradeInfo = default(global::ProtoGoldBody.GoldBodyEquipUpgradeItem);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"upgradeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::ProtoGoldBody.GoldBodyEquipUpgradeItem upgradeInfo
    {
      get { return _upgradeInfo; }
      set { _upgradeInfo = value; }
    }
    private pb::IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Embedded in GoldBodyEquPosItem and in C1056_GoldBodyEquipUpgradeInfoNotifyMessage, so changing
  /// its tags affects the panel, the upgrade response and the notification together. formulaId and
  /// qualityId are each omitted when they are 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GoldBodyEquipUpgradeItem")]
  public class GoldBodyEquipUpgradeItem : pb::IExtensible
  {
    private int _formulaId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"formulaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int formulaId
    {
      get { return _formulaId; }
      set { _formulaId = value; }
    }

    private int _qualityId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"qualityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int qualityId
    {
      get { return _qualityId; }
      set { _qualityId = value; }
    }
    private pb::IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
}

#endregion Designer generated code
