/*
 * Declares the protobuf-net wire contracts for the gold hero feature. A panel request keyed by
 * activityId is answered by a response carrying a goods item, icon list, money and money type,
 * activityId again, beforeOpenTime and a questionOver flag. A memberless role-count request is
 * answered with roleNum. Request and response classes pair up by their shared number prefix, and
 * each class keeps an extension object for fields it does not declare.
 */
#pragma warning disable CS1591, CS0612, CS3021
#region Designer generated code

using pb = global::ProtoBuf;
namespace ProtoGoldHero {
  #region 首页面板请求
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1600_GoldHeroPanelReqMessage")]
  public class C1600_GoldHeroPanelReqMessage : pb::IExtensible
  {
    /// <summary>
    /// An activityId of 0 equals the default and is not written, so such a request serializes to an
    /// empty body.
    /// </summary>
    private int _activityId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int activityId
    {
      get { return _activityId; }
      set { _activityId = value; }
    }
    private pb::IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

/// <summary>
/// activityId sits under tag 4 here but tag 1 in the request, so only the member name links the
/// two. Every scalar is omitted when it is 0 or false.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1600_GoldHeroPanelRespMessage")]
  public class C1600_GoldHeroPanelRespMessage : pb::IExtensible
  {
    /// <summary>
    /// A nested message that stays null when the sender leaves out field 1; readers must null-check
    /// it.
    /// </summary>
    private global::ProtoGoodsCommon.GoodsLiteItem _goodsItem = default(global::ProtoGoodsCommon.GoodsLiteItem);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::ProtoGoodsCommon.GoodsLiteItem goodsItem
    {
      get { return _goodsItem; }
      set { _goodsItem = value; }
    }

    /// <summary>
    /// Filled through the getter in wire order, with no setter. It starts empty rather than null
    /// when no icon entries arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::ProtoGoldHero.GoldHeroIconItem> _iconItems = new global::System.Collections.Generic.List<global::ProtoGoldHero.GoldHeroIconItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"iconItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::ProtoGoldHero.GoldHeroIconItem> iconItems
    {
      get { return _iconItems; }
    }

    private int _money = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int money
    {
      get { return _money; }
      set { _money = value; }
    }

    private int _activityId = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int activityId
    {
      get { return _activityId; }
      set { _activityId = value; }
    }

    /// <summary>
    /// A plain int32 varint like the other counters here. A value of 0 is not written, and a
    /// negative value would take ten bytes.
    /// </summary>
    private int _beforeOpenTime = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"beforeOpenTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int beforeOpenTime
    {
      get { return _beforeOpenTime; }
      set { _beforeOpenTime = value; }
    }

    private int _moneyType = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"moneyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int moneyType
    {
      get { return _moneyType; }
      set { _moneyType = value; }
    }

    /// <summary>
    /// false is the default, so it is omitted on the wire and reads back as false when absent.
    /// </summary>
    private bool _questionOver = default(bool);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"questionOver", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool questionOver
    {
      get { return _questionOver; }
      set { _questionOver = value; }
    }
    private pb::IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Each repeated element of iconItems holds two ints, id and iconId, and each is omitted when it
  /// is 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GoldHeroIconItem")]
  public class GoldHeroIconItem : pb::IExtensible
  {
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    private int _iconId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iconId
    {
      get { return _iconId; }
      set { _iconId = value; }
    }
    private pb::IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion
  #region 人数请求
/// <summary>
/// No members are declared, so the body is empty; the peer answers with
/// C1601_GoldHeroRoleNumRespMessage.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1601_GoldHeroRoleNumReqMessage")]
  public class C1601_GoldHeroRoleNumReqMessage : pb::IExtensible
  {
    private pb::IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1601_GoldHeroRoleNumRespMessage")]
  public class C1601_GoldHeroRoleNumRespMessage : pb::IExtensible
  {
    /// <summary>
    /// A roleNum of 0 is not written, so the response body is empty in that case and the receiver
    /// reads the default 0.
    /// </summary>
    private int _roleNum = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int roleNum
    {
      get { return _roleNum; }
      set { _roleNum = value; }
    }
    private pb::IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion
}

#endregion Designer generated code
