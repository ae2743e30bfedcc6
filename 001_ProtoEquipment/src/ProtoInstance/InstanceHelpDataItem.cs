#pragma warning disable CS1591, CS0612, CS3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace ProtoInstance {

  #region Messages
  [global::ProtoBuf.ProtoContractAttribute(Name=@"InstanceHelpDataItem")]
  [global::System.Serializable]
  public partial class InstanceHelpDataItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Tag 1 is a two's-complement varint. Because its DefaultValue is 0, a helpId of 0 is not
    /// written, so on reading a zero id and an absent id look the same.
    /// </summary>
    private int _helpId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"helpId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int helpId {
      get { return _helpId; }
      set { _helpId = value; }
    }

    /// <summary>
    /// Starts as string.Empty and declares "" as its default, so an empty description is left off
    /// the wire. A message without tag 2 reads back as an empty string rather than null.
    /// </summary>
    private string _desc = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string desc {
      get { return _desc; }
      set { _desc = value; }
    }

    /// <summary>
    /// A message-typed member that stays null unless tag 3 is present, so any reader must check for
    /// null before using point.
    /// </summary>
    private ProtoCommon.PointItem _point = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoCommon.PointItem point {
      get { return _point; }
      set { _point = value; }
    }

    private int _condType;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"condType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int condType {
      get { return _condType; }
      set { _condType = value; }
    }

    /// <summary>
    /// Repeated tag 5 is backed by a readonly list with no setter. The serializer adds decoded
    /// items to this existing list, and callers fill it with Add rather than by assigning a new
    /// list. An empty list writes no bytes at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<InstanceHelpCondItem> _condList = new global::System.Collections.Generic.List<InstanceHelpCondItem>();
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"condList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<InstanceHelpCondItem> condList {
      get { return _condList; }
    }

    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Holds wire data for tags this class does not declare. GetExtensionObject creates the object
    /// on request only when createIfMissing is true; otherwise it may hand back null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContractAttribute(Name=@"InstanceHelpCondConfItem")]
  [global::System.Serializable]
  public partial class InstanceHelpCondConfItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Static description of one condition: an id, a name, a max and a type, plus organData, which
    /// remains null unless tag 5 is read.
    /// </summary>
    private int _condId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"condId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int condId {
      get { return _condId; }
      set { _condId = value; }
    }

    private string _condName = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"condName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string condName {
      get { return _condName; }
      set { _condName = value; }
    }

    /// <summary>
    /// A plain int with default 0, so a max of 0 is not sent. The changing value lives apart from
    /// it, in InstanceHelpCondItem.current.
    /// </summary>
    private int _max;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max {
      get { return _max; }
      set { _max = value; }
    }

    private int _condType;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"condType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int condType {
      get { return _condType; }
      set { _condType = value; }
    }

    private InstanceHelpCondOrganItem _organData = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"organData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InstanceHelpCondOrganItem organData {
      get { return _organData; }
      set { _organData = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContractAttribute(Name=@"InstanceHelpCondItem")]
  [global::System.Serializable]
  public partial class InstanceHelpCondItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Wraps one conf item together with a current value. confItem is null when tag 1 is absent, so
    /// code reading condList entries must handle an entry that carries only current.
    /// </summary>
    private InstanceHelpCondConfItem _confItem = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"confItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InstanceHelpCondConfItem confItem {
      get { return _confItem; }
      set { _confItem = value; }
    }

    private int _current;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"current", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int current {
      get { return _current; }
      set { _current = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContractAttribute(Name=@"InstanceHelpCondOrganItem")]
  [global::System.Serializable]
  public partial class InstanceHelpCondOrganItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Two int ids, each omitted from the wire when 0. This type is referenced from
    /// InstanceHelpCondConfItem.organData.
    /// </summary>
    private int _chainId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"chainId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chainId {
      get { return _chainId; }
      set { _chainId = value; }
    }

    private int _itemId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemId {
      get { return _itemId; }
      set { _itemId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion Messages
}

#endregion Designer generated code
