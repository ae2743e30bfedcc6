/*
 * Response body with six fields as tags 1 to 6: result, info, a nested ShapeShiftingUpgradeItem, a
 * nested ShapeShiftingQualityItem, battleScore and instanceId. It differs from
 * C2911_ShapeShiftingUpgradeRespMessage in tags 3 and 4: here they hold the upgrade and quality
 * items, where that message has progress and upgradeItem. Scalars equal to their DefaultValue are
 * not written, and either nested item reads back as null when its tag is missing.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoShapeShifting
{
    [Serializable]
    [ProtoContract(Name="C2912_ShapeShiftingQualityRespMessage")]
    public class C2912_ShapeShiftingQualityRespMessage : IExtensible
    {
        private int _result;
        private string _info = string.Empty;
        /// <summary>
        /// Tag 3 here but tag 4 in C2911_ShapeShiftingUpgradeRespMessage, so neither message can be
        /// parsed with the other's contract.
        /// </summary>
        private ShapeShiftingUpgradeItem _upgradeItem;
        /// <summary>
        /// Null unless tag 4 arrives or is set; check it before reading its members.
        /// </summary>
        private ShapeShiftingQualityItem _qualityItem;
        private int _battleScore;
        private string _instanceId = string.Empty;
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int result
        {
            get { return this._result; }
            set { this._result = value; }
        }
        
        [ProtoMember(2, IsRequired=false, Name="info", DataFormat=DataFormat.Default), DefaultValue("")]
        public string info
        {
            get { return this._info; }
            set { this._info = value; }
        }
        
        [ProtoMember(3, IsRequired=false, Name="upgradeItem", DataFormat=DataFormat.Default), DefaultValue(null)]
        public ShapeShiftingUpgradeItem upgradeItem
        {
            get { return this._upgradeItem; }
            set { this._upgradeItem = value; }
        }
        
        [ProtoMember(4, IsRequired=false, Name="qualityItem", DataFormat=DataFormat.Default), DefaultValue(null)]
        public ShapeShiftingQualityItem qualityItem
        {
            get { return this._qualityItem; }
            set { this._qualityItem = value; }
        }
        
        [ProtoMember(5, IsRequired=false, Name="battleScore", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int battleScore
        {
            get { return this._battleScore; }
            set { this._battleScore = value; }
        }
        
        [ProtoMember(6, IsRequired=false, Name="instanceId", DataFormat=DataFormat.Default), DefaultValue("")]
        public string instanceId
        {
            get { return this._instanceId; }
            set { this._instanceId = value; }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
