/*
 * Carries the result of an anqi upgrade as a protobuf-net message: C0821_AnqiUpgradeRespMessage
 * holds the id, a success flag, failure text, the new current experience and the battle score. It
 * nests one AnqiUpgradeDataItem with the level, experience range, attribute lists, break flag and
 * goods entries. Both classes only store values, and the ProtoMember numbers, not property names
 * or declaration order, define the wire layout, so they must stay unchanged for peers to keep
 * reading each other. AnqiUpgradeDataItem is also used by C0822_AnqiBreakRespMessage, so changes
 * to it affect both replies.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoAnqi
{
    /// <summary>
    /// 暗器升级返回
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0821_AnqiUpgradeRespMessage")]
    public partial class C0821_AnqiUpgradeRespMessage : IExtensible
    {
        private int _anqiId;

        /// <summary>
        /// Field 1 is a plain varint, so an id of 300 is written as tag byte 0x08 followed by 0xAC
        /// 0x02. Because IsRequired is false and the default is 0, an id of 0 is not written at
        /// all, and the reader still sees 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"anqiId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int anqiId
        {
            get { return _anqiId; }
            set { _anqiId = value; }
        }

        private bool _success;

        /// <summary>
        /// False is the default, so a failed reply writes no field 2 at all. Readers cannot tell an
        /// omitted flag from an explicit false, and both read as not successful.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"success", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool success
        {
            get { return _success; }
            set { _success = value; }
        }

        /// <summary>
        /// The empty-string initializer matches DefaultValue(""), so empty text is skipped on
        /// write. A reader whose message lacks field 3 keeps this initializer, so the property is
        /// empty rather than null after deserializing.
        /// </summary>
        private string _failureInfo = string.Empty;

        [ProtoMember(3, IsRequired = false, Name = @"failureInfo", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string failureInfo
        {
            get { return _failureInfo; }
            set { _failureInfo = value; }
        }

        private int _newCurExp;

        [ProtoMember(4, IsRequired = false, Name = @"newCurExp", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int newCurExp
        {
            get { return _newCurExp; }
            set { _newCurExp = value; }
        }

        /// <summary>
        /// This field has no initializer and a null default. When the sender leaves it null,
        /// nothing is written for field 5 and the reader also gets null, so consumers must
        /// null-check it before reading level or experience from it.
        /// </summary>
        private AnqiUpgradeDataItem _newDataItem;

        [ProtoMember(5, IsRequired = false, Name = @"newDataItem", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AnqiUpgradeDataItem newDataItem
        {
            get { return _newDataItem; }
            set { _newDataItem = value; }
        }

        private int _battleScore;

        [ProtoMember(6, IsRequired = false, Name = @"battleScore", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battleScore
        {
            get { return _battleScore; }
            set { _battleScore = value; }
        }
        /// <summary>
        /// Holds fields whose numbers this class does not know, so a message from a newer peer can
        /// be read and written back without losing them. Extensible.GetExtensionObject creates it
        /// lazily, and only when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
  }

  /// <summary>
  /// 暗器升级数据Item
  /// </summary>
  [Serializable, ProtoContract(Name = @"AnqiUpgradeDataItem")]
  public partial class AnqiUpgradeDataItem : IExtensible
  {
    private int _level;

    [ProtoMember(1, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    private int _curExp;

    [ProtoMember(2, IsRequired = false, Name = @"curExp", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int curExp
    {
      get { return _curExp; }
      set { _curExp = value; }
    }

    private int _maxExp;

    [ProtoMember(3, IsRequired = false, Name = @"maxExp", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxExp
    {
      get { return _maxExp; }
      set { _maxExp = value; }
    }

    /// <summary>
    /// The list is read-only and has no setter. protobuf-net adds each decoded field-4 entry to
    /// this existing list, so an absent field leaves it empty, never null. Deserializing into an
    /// instance that already holds entries appends to them.
    /// </summary>
    private readonly List<ProtoCommon.AttriTypeValueItem> _attrItems = new List<ProtoCommon.AttriTypeValueItem>();

    [ProtoMember(4, Name = @"attrItems", DataFormat = DataFormat.Default)]
    public List<ProtoCommon.AttriTypeValueItem> attrItems
    {
      get { return _attrItems; }
    }

    private readonly List<ProtoCommon.AttriTypeValueItem> _changeAttrItems = new List<ProtoCommon.AttriTypeValueItem>();

    [ProtoMember(5, Name = @"changeAttrItems", DataFormat = DataFormat.Default)]
    public List<ProtoCommon.AttriTypeValueItem> changeAttrItems
    {
      get { return _changeAttrItems; }
    }

    private bool _needBreak;

    [ProtoMember(6, IsRequired = false, Name = @"needBreak", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool needBreak
    {
      get { return _needBreak; }
      set { _needBreak = value; }
    }

    private ProtoGoodsCommon.GoodsLiteItem _goodsItem;

    [ProtoMember(7, IsRequired = false, Name = @"goodsItem", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoGoodsCommon.GoodsLiteItem goodsItem
    {
      get { return _goodsItem; }
      set { _goodsItem = value; }
    }

    private ProtoGoodsCommon.GoodsLiteItem _upgreadeGoodsItem;

    [ProtoMember(8, IsRequired = false, Name = @"upgreadeGoodsItem", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoGoodsCommon.GoodsLiteItem upgreadeGoodsItem
    {
      get { return _upgreadeGoodsItem; }
      set { _upgreadeGoodsItem = value; }
    }

    private string _breakDesc = string.Empty;

    [ProtoMember(9, IsRequired = false, Name = @"breakDesc", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string breakDesc
    {
      get { return _breakDesc; }
      set { _breakDesc = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
