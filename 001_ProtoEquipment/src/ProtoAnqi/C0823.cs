/*
 * Pushes anqi data as a protobuf-net notification in three independent repeated sections: upgrade
 * entries, cast entries and menu entries. Each upgrade or cast entry names an anqiId and lists
 * per-level records, and each level can carry GoodsLiteItem or TokenAndGoodsLiteItem references.
 * Menu entries pair an id and a type with a list of goods. No section refers to another, so a
 * notice may fill any subset and leave the rest empty.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoAnqi
{
    /// <summary>
    /// 暗器数据更新
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0823_AnqiDataNotifyMessage")]
    public partial class C0823_AnqiDataNotifyMessage : IExtensible
    {

        /// <summary>
        /// Repeated field 1 is written as one length-delimited record per element under the same
        /// tag, in list order, and an empty list writes nothing. The getter-only list is filled in
        /// place on read, so a message reused for a second read accumulates the entries of both.
        /// </summary>
        private readonly List<AnqiUpgradeNotifyDataItem> _upgradeItems = new List<AnqiUpgradeNotifyDataItem>();

        [ProtoMember(1, Name = @"upgradeItems", DataFormat = DataFormat.Default)]
        public List<AnqiUpgradeNotifyDataItem> upgradeItems
        {
            get { return _upgradeItems; }
        }

        /// <summary>
        /// Field 2 follows the same rules as upgradeItems. An anqiId may appear here without
        /// appearing in the other lists, since nothing in these classes links the sections.
        /// </summary>
        private readonly List<AnqiCastNotifyDataItem> _castItems = new List<AnqiCastNotifyDataItem>();
        [ProtoMember(2, Name = @"castItems", DataFormat = DataFormat.Default)]
        public List<AnqiCastNotifyDataItem> castItems
        {
            get { return _castItems; }
        }

        /// <summary>
        /// Field 3 follows the same repeated rules, and an empty list that was sent reads back
        /// exactly like a list that was never sent.
        /// </summary>
        private readonly List<AnqiMenuNotifyDataItem> _menuItems = new List<AnqiMenuNotifyDataItem>();
        [ProtoMember(3, Name = @"menuItems", DataFormat = DataFormat.Default)]
        public List<AnqiMenuNotifyDataItem> menuItems
        {
            get { return _menuItems; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
  }

  /// <summary>
  /// 暗器升级信息
  /// </summary>
  [Serializable, ProtoContract(Name = @"AnqiUpgradeNotifyDataItem")]
  public partial class AnqiUpgradeNotifyDataItem : IExtensible
  {
    private int _anqiId;

    [ProtoMember(1, IsRequired = false, Name = @"anqiId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int anqiId
    {
      get { return _anqiId; }
      set { _anqiId = value; }
    }

    /// <summary>
    /// These are the per-level records for this anqiId. The class neither sorts them by level nor
    /// rejects duplicate levels, and entries keep the order they were added or received.
    /// </summary>
    private readonly List<AnqiUpgradeLevelDataItem> _items = new List<AnqiUpgradeLevelDataItem>();

    [ProtoMember(2, Name = @"items", DataFormat = DataFormat.Default)]
    public List<AnqiUpgradeLevelDataItem> items
    {
      get { return _items; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// 暗器升级等级数据
  /// </summary>
  [Serializable, ProtoContract(Name = @"AnqiUpgradeLevelDataItem")]
  public partial class AnqiUpgradeLevelDataItem : IExtensible
  {
    private int _level;

    [ProtoMember(1, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// Both goods references default to null and are skipped when null, so a level may carry an
    /// upgradeItem, a breakItem, both or neither, and readers must check each for null.
    /// </summary>
    private ProtoGoodsCommon.GoodsLiteItem _upgradeItem;

    [ProtoMember(2, IsRequired = false, Name = @"upgradeItem", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoGoodsCommon.GoodsLiteItem upgradeItem
    {
      get { return _upgradeItem; }
      set { _upgradeItem = value; }
    }

    private ProtoGoodsCommon.GoodsLiteItem _breakItem;

    [ProtoMember(3, IsRequired = false, Name = @"breakItem", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoGoodsCommon.GoodsLiteItem breakItem
    {
      get { return _breakItem; }
      set { _breakItem = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// 暗器释放信息
  /// </summary>
  [Serializable, ProtoContract(Name = @"AnqiCastNotifyDataItem")]
  public partial class AnqiCastNotifyDataItem : IExtensible
  {
    private int _anqiId;

    [ProtoMember(1, IsRequired = false, Name = @"anqiId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int anqiId
    {
      get { return _anqiId; }
      set { _anqiId = value; }
    }

    private readonly List<AnqiCastLevelDataItem> _items = new List<AnqiCastLevelDataItem>();

    [ProtoMember(2, Name = @"items", DataFormat = DataFormat.Default)]
    public List<AnqiCastLevelDataItem> items
    {
      get { return _items; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// 暗器释放等级数据
  /// </summary>
  [Serializable, ProtoContract(Name = @"AnqiCastLevelDataItem")]
  public partial class AnqiCastLevelDataItem : IExtensible
  {
    private int _level;

    [ProtoMember(1, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// Uses TokenAndGoodsLiteItem rather than the GoodsLiteItem used by the upgrade levels. It is
    /// null when not sent.
    /// </summary>
    private ProtoGoodsCommon.TokenAndGoodsLiteItem _castGoodsItem;
    [ProtoMember(2, IsRequired = false, Name = @"castGoodsItem", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoGoodsCommon.TokenAndGoodsLiteItem castGoodsItem
    {
      get { return _castGoodsItem; }
      set { _castGoodsItem = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// 暗器菜单数据
  /// </summary>
  [Serializable, ProtoContract(Name = @"AnqiMenuNotifyDataItem")]
  public partial class AnqiMenuNotifyDataItem : IExtensible
  {
    private int _anqiId;

    [ProtoMember(1, IsRequired = false, Name = @"anqiId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int anqiId
    {
      get { return _anqiId; }
      set { _anqiId = value; }
    }

    /// <summary>
    /// A plain varint like the id. Type 0 is the default and is omitted, so a reader cannot
    /// distinguish type 0 from a missing type.
    /// </summary>
    private int _anqiType;

    [ProtoMember(2, IsRequired = false, Name = @"anqiType", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int anqiType
    {
      get { return _anqiType; }
      set { _anqiType = value; }
    }

    /// <summary>
    /// Repeated GoodsLiteItem entries under field 3, empty rather than null when none arrive.
    /// </summary>
    private readonly List<ProtoGoodsCommon.GoodsLiteItem> _goodsItems = new List<ProtoGoodsCommon.GoodsLiteItem>();

    [ProtoMember(3, Name = @"goodsItems", DataFormat = DataFormat.Default)]
    public List<ProtoGoodsCommon.GoodsLiteItem> goodsItems
    {
      get { return _goodsItems; }
    }
    /// <summary>
    /// Each class in this file keeps its own extension store, so unknown fields are kept for every
    /// nested item as well as for the outer message.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
