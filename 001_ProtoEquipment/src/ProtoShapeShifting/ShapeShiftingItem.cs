/*
 * Holds one shape-shifting record as a protobuf contract of 29 tags. These cover ints and two
 * strings, two bools, four nested objects (ShapeShiftingUpgradeItem, ShapeShiftingQualityItem,
 * ProtoSkill.SkillGroupPolicyItem and ProtoCommon.ShapeItem) and two repeated lists.
 * C2916_ShapeShiftingHaunterRespMessage carries it whole in its shapeItem field. Scalars with a
 * DefaultValue are omitted when equal to it, nested objects stay null until read or set, and the
 * lists are fixed instances filled by adding. Only angle and y use ZigZag, and elixirDataItems is
 * declared last but holds tag 8.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoShapeShifting
{
    [Serializable]
    [ProtoContract(Name="ShapeShiftingItem")]
    public class ShapeShiftingItem : IExtensible
    {
        /// <summary>
        /// Tag 1, the same tag instanceId takes in each request message here that has an instanceId
        /// field.
        /// </summary>
        private string _instanceId = string.Empty;
        private int _shapeId;
        private string _name = string.Empty;
        private int _level;
        private int _iconId;
        private int _quality;
        private int _star;
        /// <summary>
        /// Tags 9 and 10 use ZigZag, which stores n as (n &lt;&lt; 1) ^ (n &gt;&gt; 31): -1 becomes
        /// 1 and 1 becomes 2, each a single varint byte, whereas TwosComplement spends ten bytes on
        /// -1. Changing the format breaks readers built against this contract.
        /// </summary>
        private int _angle;
        private int _y;
        private int _typeIconId;
        /// <summary>
        /// The nested objects at tags 12 and 13 are null until set or read, and DefaultValue(null)
        /// keeps a null one off the wire, so readers must null-check both.
        /// </summary>
        private ShapeShiftingUpgradeItem _upgradeItem;
        private ShapeShiftingQualityItem _qualityItem;
        private int _battleScore;
        /// <summary>
        /// shapeCdTime, shapePersistTime, shapeShiftingRemainCd, shapeIntervalTime and actionTime
        /// are plain ints with no unit carried on the wire, and each is omitted when 0.
        /// </summary>
        private int _shapeCdTime;
        private int _shapePersistTime;
        private int _shapeShiftingRemainCd;
        private int _state;
        /// <summary>
        /// Fixed list instance with no setter. protobuf-net appends RoleSkillItem entries on read,
        /// an empty list writes nothing for tag 19, and reading into an object that already holds
        /// entries adds to them.
        /// </summary>
        private readonly List<ProtoSkill.RoleSkillItem> _shapeSkillItemList = new List<ProtoSkill.RoleSkillItem>();
        /// <summary>
        /// Tag 20; null unless sent or assigned.
        /// </summary>
        private ProtoSkill.SkillGroupPolicyItem _skillGroupPolicyItem;
        /// <summary>
        /// Tag 21; same bool form as the lock field of the C2917 messages, written only when true.
        /// </summary>
        private bool _lock;
        private int _shapeIntervalTime;
        /// <summary>
        /// Two separate skill id fields at tags 23 and 24, each omitted when 0, so a reader cannot
        /// tell a missing second id from one set to 0.
        /// </summary>
        private int _shapeShiftingSkillId;
        private int _shapeShiftingSkillId2;
        private int _actionTime;
        /// <summary>
        /// Tag 26 holds a ProtoCommon.ShapeItem, a different type from the ShapeShiftingItem that
        /// C2916_ShapeShiftingHaunterRespMessage keeps under the same property name.
        /// </summary>
        private ProtoCommon.ShapeItem _shapeItem;
        private int _fiveType;
        /// <summary>
        /// Tag 28; like lock, written only when true.
        /// </summary>
        private bool _canShow;
        private readonly List<ElixirDataItem> _elixirDataItems = new List<ElixirDataItem>();
        private int _elixirBattleScore;
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=false, Name="instanceId", DataFormat=DataFormat.Default), DefaultValue("")]
        public string instanceId
        {
            get { return this._instanceId; }
            set { this._instanceId = value; }
        }
        
        [ProtoMember(2, IsRequired=false, Name="shapeId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int shapeId
        {
            get { return this._shapeId; }
            set { this._shapeId = value; }
        }
        
        [ProtoMember(3, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return this._name; }
            set { this._name = value; }
        }
        
        [ProtoMember(4, IsRequired=false, Name="level", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int level
        {
            get { return this._level; }
            set { this._level = value; }
        }
        
        [ProtoMember(5, IsRequired=false, Name="iconId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iconId
        {
            get { return this._iconId; }
            set { this._iconId = value; }
        }
        
        [ProtoMember(6, IsRequired=false, Name="quality", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int quality
        {
            get { return this._quality; }
            set { this._quality = value; }
        }
        
        [ProtoMember(7, IsRequired=false, Name="star", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int star
        {
            get { return this._star; }
            set { this._star = value; }
        }
        
        [ProtoMember(9, IsRequired=false, Name="angle", DataFormat=DataFormat.ZigZag), DefaultValue(0)]
        public int angle
        {
            get { return this._angle; }
            set { this._angle = value; }
        }
        
        /// <summary>
        /// Same ZigZag format as angle. A reader using another format gets a different number: the
        /// single byte ZigZag writes for -1 decodes as 1 under TwosComplement.
        /// </summary>
        [ProtoMember(10, IsRequired=false, Name="y", DataFormat=DataFormat.ZigZag), DefaultValue(0)]
        public int y
        {
            get { return this._y; }
            set { this._y = value; }
        }
        
        [ProtoMember(11, IsRequired=false, Name="typeIconId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int typeIconId
        {
            get { return this._typeIconId; }
            set { this._typeIconId = value; }
        }
        
        [ProtoMember(12, IsRequired=false, Name="upgradeItem", DataFormat=DataFormat.Default), DefaultValue(null)]
        public ShapeShiftingUpgradeItem upgradeItem
        {
            get { return this._upgradeItem; }
            set { this._upgradeItem = value; }
        }
        
        [ProtoMember(13, IsRequired=false, Name="qualityItem", DataFormat=DataFormat.Default), DefaultValue(null)]
        public ShapeShiftingQualityItem qualityItem
        {
            get { return this._qualityItem; }
            set { this._qualityItem = value; }
        }
        
        [ProtoMember(14, IsRequired=false, Name="battleScore", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int battleScore
        {
            get { return this._battleScore; }
            set { this._battleScore = value; }
        }
        
        [ProtoMember(15, IsRequired=false, Name="shapeCdTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int shapeCdTime
        {
            get { return this._shapeCdTime; }
            set { this._shapeCdTime = value; }
        }
        
        [ProtoMember(16, IsRequired=false, Name="shapePersistTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int shapePersistTime
        {
            get { return this._shapePersistTime; }
            set { this._shapePersistTime = value; }
        }
        
        [ProtoMember(17, IsRequired=false, Name="shapeShiftingRemainCd", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int shapeShiftingRemainCd
        {
            get { return this._shapeShiftingRemainCd; }
            set { this._shapeShiftingRemainCd = value; }
        }
        
        [ProtoMember(18, IsRequired=false, Name="state", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int state
        {
            get { return this._state; }
            set { this._state = value; }
        }

        [ProtoMember(19, Name="shapeSkillItemList", DataFormat=DataFormat.Default)]
        public List<ProtoSkill.RoleSkillItem> shapeSkillItemList
        {
            get { return this._shapeSkillItemList; }
        }
        
        [ProtoMember(20, IsRequired=false, Name="skillGroupPolicyItem", DataFormat=DataFormat.Default), DefaultValue(null)]
        public ProtoSkill.SkillGroupPolicyItem skillGroupPolicyItem
        {
            get { return this._skillGroupPolicyItem; }
            set { this._skillGroupPolicyItem = value; }
        }
        
        [ProtoMember(21, IsRequired=false, Name="lock", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool @lock
        {
            get { return this._lock; }
            set { this._lock = value; }
        }
        
        [ProtoMember(22, IsRequired=false, Name="shapeIntervalTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int shapeIntervalTime
        {
            get { return this._shapeIntervalTime; }
            set { this._shapeIntervalTime = value; }
        }
        
        [ProtoMember(23, IsRequired=false, Name="shapeShiftingSkillId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int shapeShiftingSkillId
        {
            get { return this._shapeShiftingSkillId; }
            set { this._shapeShiftingSkillId = value; }
        }
        
        [ProtoMember(24, IsRequired=false, Name="shapeShiftingSkillId2", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int shapeShiftingSkillId2
        {
            get { return this._shapeShiftingSkillId2; }
            set { this._shapeShiftingSkillId2 = value; }
        }
        
        [ProtoMember(25, IsRequired=false, Name="actionTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int actionTime
        {
            get { return this._actionTime; }
            set { this._actionTime = value; }
        }
        
        [ProtoMember(26, IsRequired=false, Name="shapeItem", DataFormat=DataFormat.Default), DefaultValue(null)]
        public ProtoCommon.ShapeItem shapeItem
        {
            get { return this._shapeItem; }
            set { this._shapeItem = value; }
        }
        
        [ProtoMember(27, IsRequired=false, Name="fiveType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int fiveType
        {
            get { return this._fiveType; }
            set { this._fiveType = value; }
        }
        
        [ProtoMember(28, IsRequired=false, Name="canShow", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool canShow
        {
            get { return this._canShow; }
            set { this._canShow = value; }
        }

        /// <summary>
        /// Declared after canShow but bound to tag 8, the gap between star (7) and angle (9).
        /// protobuf-net matches by tag and writes members in tag order, so moving this declaration
        /// changes nothing, while changing the 8 would.
        /// </summary>
        [ProtoMember(8, Name="elixirDataItems", DataFormat=DataFormat.Default)]
        public List<ElixirDataItem> elixirDataItems
        {
            get { return this._elixirDataItems; }
        }
        
        /// <summary>
        /// Tag 29, an int separate from battleScore at tag 14; each is omitted when 0.
        /// </summary>
        [ProtoMember(29, IsRequired=false, Name="elixirBattleScore", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int elixirBattleScore
        {
            get { return this._elixirBattleScore; }
            set { this._elixirBattleScore = value; }
        }
        
        /// <summary>
        /// Explicit IExtensible member; unknown tags read with this item are kept in
        /// extensionObject and written back out.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
