/*
 * Declares a paged anqi list exchange as protobuf-net messages. The request names one type, and
 * the reply returns a flat list of AnqiMenuItem, each with id, name, type, level, quality, icon,
 * battle score, cast level and two flags. This file also declares AnqiMenuCollectItem, which
 * C0824_AnqiMenuRespMessage uses; it holds two integers, an activate flag, condition text and
 * attribute values. Every scalar field here defaults to zero, false or the empty string and is
 * dropped from the wire at that value, so readers see the same value whether or not it was sent.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoAnqi
{
    /// <summary>
    /// 分页获取暗器列表
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0830_AnqiMenuTypeReqMessage")]
    public partial class C0830_AnqiMenuTypeReqMessage : IExtensible
    {
        private int _type;

        /// <summary>
        /// A plain varint at field 1. With TwosComplement a negative type takes ten bytes, while
        /// type 0 is not sent at all and yields an empty request.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
  }

    [Serializable, ProtoContract(Name = @"C0830_AnqiMenuTypeRespMessage")]
    public partial class C0830_AnqiMenuTypeRespMessage : IExtensible
    {
        /// <summary>
        /// Repeated field 1, one length-delimited record per AnqiMenuItem in list order. The reply
        /// carries no total count or page index, only the entries themselves.
        /// </summary>
        private readonly List<AnqiMenuItem> _items = new List<AnqiMenuItem>();

        [ProtoMember(1, Name = @"items", DataFormat = DataFormat.Default)]
        public List<AnqiMenuItem> items
        {
            get { return _items; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

  [Serializable, ProtoContract(Name = @"AnqiMenuItem")]
  public partial class AnqiMenuItem : IExtensible
  {
    private int _anqiId;

    /// <summary>
    /// The ten fields are numbered 1 through 10, all below 16, so each tag fits in one byte. For
    /// example, wear at 10 has tag (10 &lt;&lt; 3) | 0 = 80, written as 0x50.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"anqiId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int anqiId
    {
      get { return _anqiId; }
      set { _anqiId = value; }
    }

    /// <summary>
    /// An absent name reads back as the empty initializer, not null.
    /// </summary>
    private string _anqiName = string.Empty;

    [ProtoMember(2, IsRequired = false, Name = @"anqiName", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string anqiName
    {
      get { return _anqiName; }
      set { _anqiName = value; }
    }

    private int _anqiType;

    [ProtoMember(3, IsRequired = false, Name = @"anqiType", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int anqiType
    {
        get { return _anqiType; }
        set { _anqiType = value; }
    }

    private int _anqiLevel;

    [ProtoMember(4, IsRequired = false, Name = @"anqiLevel", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int anqiLevel
    {
        get { return _anqiLevel; }
        set { _anqiLevel = value; }
    }

    private int _quality;

    [ProtoMember(5, IsRequired = false, Name = @"quality", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int quality
    {
      get { return _quality; }
      set { _quality = value; }
    }

    private int _iconId;

    [ProtoMember(6, IsRequired = false, Name = @"iconId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iconId
    {
      get { return _iconId; }
      set { _iconId = value; }
    }

    private int _battleScore;

    [ProtoMember(7, IsRequired = false, Name = @"battleScore", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleScore
    {
      get { return _battleScore; }
      set { _battleScore = value; }
    }

    private int _castLevel;

    [ProtoMember(8, IsRequired = false, Name = @"castLevel", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int castLevel
    {
      get { return _castLevel; }
      set { _castLevel = value; }
    }

    /// <summary>
    /// The two flags are independent fields. Nothing in the class stops wear being true while
    /// activate is false, and either flag is omitted when it is false.
    /// </summary>
    private bool _activate;

    [ProtoMember(9, IsRequired = false, Name = @"activate", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool activate
    {
      get { return _activate; }
      set { _activate = value; }
    }

    private bool _wear;

    [ProtoMember(10, IsRequired = false, Name = @"wear", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool wear
    {
      get { return _wear; }
      set { _wear = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// 收集信息
  /// </summary>
  [Serializable, ProtoContract(Name = @"AnqiMenuCollectItem")]
  public partial class AnqiMenuCollectItem : IExtensible
  {
    /// <summary>
    /// x and y are plain varint fields 1 and 2, and a value of 0 is not written.
    /// </summary>
    private int _x;

    [ProtoMember(1, IsRequired = false, Name = @"x", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }

    private int _y;

    [ProtoMember(2, IsRequired = false, Name = @"y", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int y
    {
      get { return _y; }
      set { _y = value; }
    }

    private bool _activate;

    [ProtoMember(3, IsRequired = false, Name = @"activate", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool activate
    {
      get { return _activate; }
      set { _activate = value; }
    }

    /// <summary>
    /// The empty initializer matches DefaultValue(""), so a missing activateCond reads as empty,
    /// not null.
    /// </summary>
    private string _activateCond = string.Empty;

    [ProtoMember(4, IsRequired = false, Name = @"activateCond", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string activateCond
    {
      get { return _activateCond; }
      set { _activateCond = value; }
    }

    /// <summary>
    /// A getter-only list filled in place on read, like the other repeated members, and empty when
    /// no field 5 arrives.
    /// </summary>
    private readonly List<ProtoCommon.AttriTypeValueItem> _attrItems = new List<ProtoCommon.AttriTypeValueItem>();

    [ProtoMember(5, Name = @"attrItems", DataFormat = DataFormat.Default)]
    public List<ProtoCommon.AttriTypeValueItem> attrItems
    {
      get { return _attrItems; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
