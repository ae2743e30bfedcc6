/*
 * Declares the protobuf-net wire contracts for three request and response pairs, plus one nested
 * item type. Each property is bound to a numbered protobuf field, and protobuf-net reads and
 * writes values through these getters and setters. The upgrade response nests one
 * ArtifactUpgradeItem under field 5, and that item holds two attribute lists, a TokenAndGoodsItem
 * and several scalars. The star and panel responses carry an ArtifactItem instead. The requests
 * hold at most an artifactId, and the panel request holds nothing. Every class keeps an extension
 * object, so fields it does not declare are kept when a decoded instance is serialized again.
 */
namespace ProtoArtifact {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArtifactUpgradeItem")]
  public partial class ArtifactUpgradeItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// protobuf-net needs a parameterless constructor to create the instance before it fills fields
    /// from the wire, so keep one on every contract class.
    /// </summary>
    public ArtifactUpgradeItem() {}
    
    /// <summary>
    /// Field 1 is written as a plain varint. Under TwosComplement a negative value costs ten bytes,
    /// so a level of -1 would take eleven bytes with its tag. Because IsRequired is false and the
    /// default is 0, a level of 0 is not written at all and reads back as 0.
    /// </summary>
    private int _upgradeLevel = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"upgradeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int upgradeLevel
    {
      get { return _upgradeLevel; }
      set { _upgradeLevel = value; }
    }
    /// <summary>
    /// Field numbers identify values on the wire, not property names. Renumbering upgradeMaxLevel
    /// breaks decoding by the other side, while renaming the C# property leaves the wire format
    /// unchanged.
    /// </summary>
    private int _upgradeMaxLevel = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"upgradeMaxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int upgradeMaxLevel
    {
      get { return _upgradeMaxLevel; }
      set { _upgradeMaxLevel = value; }
    }
    /// <summary>
    /// Repeated field 3 has no setter and the list is created once. protobuf-net therefore adds
    /// decoded entries into this list instead of replacing it. An empty list writes nothing, and a
    /// fresh decode without the field leaves an empty list, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> _attrItem = new global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem>();
    [global::ProtoBuf.ProtoMember(3, Name=@"attrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> attrItem
    {
      get { return _attrItem; }
    }
  
    /// <summary>
    /// Field 4 is a list separate from attrItem. Nothing here ties the two lists' lengths or order
    /// together, so any pairing of current and next entries is up to the code that fills them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> _nextAttrItem = new global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem>();
    [global::ProtoBuf.ProtoMember(4, Name=@"nextAttrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> nextAttrItem
    {
      get { return _nextAttrItem; }
    }
  
    /// <summary>
    /// This nested message defaults to null. If the sender leaves field 5 out, goodsItems is still
    /// null after decoding, so readers must check it before use.
    /// </summary>
    private global::ProtoGoodsCommon.TokenAndGoodsItem _goodsItems = default(global::ProtoGoodsCommon.TokenAndGoodsItem);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"goodsItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(global::ProtoGoodsCommon.TokenAndGoodsItem))]
    public global::ProtoGoodsCommon.TokenAndGoodsItem goodsItems
    {
      get { return _goodsItems; }
      set { _goodsItems = value; }
    }
    /// <summary>
    /// As with the other int fields, 0 is both the starting value and the value that is left off
    /// the wire. A reader cannot tell an explicit 0 from an absent field 6.
    /// </summary>
    private int _levelLimit = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"levelLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int levelLimit
    {
      get { return _levelLimit; }
      set { _levelLimit = value; }
    }
    /// <summary>
    /// The field starts as the empty string, so an absent field 7 reads back as "" rather than
    /// null. An empty detail matches the default and is not written.
    /// </summary>
    private string _detail = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string detail
    {
      get { return _detail; }
      set { _detail = value; }
    }
    /// <summary>
    /// False matches the default and is skipped. Only a true showBreak puts bytes for field 8 on
    /// the wire.
    /// </summary>
    private bool _showBreak = default(bool);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"showBreak", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool showBreak
    {
      get { return _showBreak; }
      set { _showBreak = value; }
    }
    /// <summary>
    /// Holds any protobuf fields whose numbers this class does not declare, so a decode followed by
    /// a re-encode carries them through. The extension object stays null until GetExtensionObject
    /// is called with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so it is reachable only through an IExtensible
    /// reference. It hands the stored extension to protobuf-net and creates one on request.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0761_ArtifactUpgradeReqMessage")]
  public partial class C0761_ArtifactUpgradeReqMessage : global::ProtoBuf.IExtensible {
    public C0761_ArtifactUpgradeReqMessage() {}
    
    /// <summary>
    /// This is the request's only field. An artifactId of 0 is not sent, so the receiver cannot
    /// tell it apart from a request whose id was never set.
    /// </summary>
    private int _artifactId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"artifactId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int artifactId
    {
      get { return _artifactId; }
      set { _artifactId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0761_ArtifactUpgradeRespMessage")]
  public partial class C0761_ArtifactUpgradeRespMessage : global::ProtoBuf.IExtensible {
    public C0761_ArtifactUpgradeRespMessage() {}
    
    /// <summary>
    /// A result of 0 is omitted like every other default. The meaning of particular result values
    /// is not defined by these contracts.
    /// </summary>
    private int _result = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// info is field 2 and defaults to "". An empty info adds no bytes to the response.
    /// </summary>
    private string _info = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }
    private int _artifactId = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"artifactId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int artifactId
    {
      get { return _artifactId; }
      set { _artifactId = value; }
    }
    private int _battleScore = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleScore
    {
      get { return _battleScore; }
      set { _battleScore = value; }
    }
    /// <summary>
    /// Field 5 carries the ArtifactUpgradeItem declared above. It is null after decoding if the
    /// sender left it out, so check it before reading its lists.
    /// </summary>
    private global::ProtoArtifact.ArtifactUpgradeItem _upgradeItem = default(global::ProtoArtifact.ArtifactUpgradeItem);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"upgradeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(global::ProtoArtifact.ArtifactUpgradeItem))]
    public global::ProtoArtifact.ArtifactUpgradeItem upgradeItem
    {
      get { return _upgradeItem; }
      set { _upgradeItem = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0762_ArtifactStarReqMessage")]
  public partial class C0762_ArtifactStarReqMessage : global::ProtoBuf.IExtensible {
    public C0762_ArtifactStarReqMessage() {}
    
    /// <summary>
    /// This has the same wire layout as C0761_ArtifactUpgradeReqMessage: a single int in field 1.
    /// The bytes alone do not show which request they are, so the two messages must be told apart
    /// by whatever frames them.
    /// </summary>
    private int _artifactId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"artifactId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int artifactId
    {
      get { return _artifactId; }
      set { _artifactId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0762_ArtifactStarRespMessage")]
  public partial class C0762_ArtifactStarRespMessage : global::ProtoBuf.IExtensible {
    public C0762_ArtifactStarRespMessage() {}
    
    private int _result = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private string _info = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }
    /// <summary>
    /// Field 3 holds an ArtifactItem. It defaults to null and stays null when the sender omits it.
    /// </summary>
    private global::ProtoArtifact.ArtifactItem _artifactItem = default(global::ProtoArtifact.ArtifactItem);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"artifactItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(global::ProtoArtifact.ArtifactItem))]
    public global::ProtoArtifact.ArtifactItem artifactItem
    {
      get { return _artifactItem; }
      set { _artifactItem = value; }
    }
    /// <summary>
    /// battleScore is field 4 here but field 2 in C0763_ArtifactPanelRespMessage. The same name
    /// sits under different numbers in different messages, so each payload must be read with its
    /// own contract.
    /// </summary>
    private int _battleScore = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleScore
    {
      get { return _battleScore; }
      set { _battleScore = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0763_ArtifactPanelReqMessage")]
  public partial class C0763_ArtifactPanelReqMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// This request has no fields, so an instance encodes to zero bytes. Any fields found when
    /// decoding it end up in the extension object.
    /// </summary>
    public C0763_ArtifactPanelReqMessage() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0763_ArtifactPanelRespMessage")]
  public partial class C0763_ArtifactPanelRespMessage : global::ProtoBuf.IExtensible {
    public C0763_ArtifactPanelRespMessage() {}
    
    /// <summary>
    /// Here artifactItem is field 1, unlike field 3 in the star response. A null value is simply
    /// not written.
    /// </summary>
    private global::ProtoArtifact.ArtifactItem _artifactItem = default(global::ProtoArtifact.ArtifactItem);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"artifactItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(global::ProtoArtifact.ArtifactItem))]
    public global::ProtoArtifact.ArtifactItem artifactItem
    {
      get { return _artifactItem; }
      set { _artifactItem = value; }
    }
    private int _battleScore = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleScore
    {
      get { return _battleScore; }
      set { _battleScore = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
