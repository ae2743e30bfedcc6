/*
 * Response body with six optional fields as tags 1 to 6: result, info, progress, a nested
 * ShapeShiftingUpgradeItem, battleScore and instanceId. Every field declares a DefaultValue, so
 * protobuf-net leaves a field off the wire when it equals that default, and the reader gets the
 * same default back. instanceId is tag 6 here but tag 1 in C2911_ShapeShiftingUpgradeReqMessage.
 * Only the tag numbers bind values on the wire, so each tag must stay as it is for existing peers.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoShapeShifting
{
    [Serializable]
    [ProtoContract(Name="C2911_ShapeShiftingUpgradeRespMessage")]
    public class C2911_ShapeShiftingUpgradeRespMessage : IExtensible
    {
        private int _result;
        private string _info = string.Empty;
        private int _progress;
        /// <summary>
        /// Stays null when tag 4 is absent, so readers must check it before use; a null value is
        /// not written.
        /// </summary>
        private ShapeShiftingUpgradeItem _upgradeItem;
        private int _battleScore;
        private string _instanceId = string.Empty;
        /// <summary>
        /// Lazily created store for unknown tags, handed out by GetExtensionObject below.
        /// </summary>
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
        
        [ProtoMember(3, IsRequired=false, Name="progress", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int progress
        {
            get { return this._progress; }
            set { this._progress = value; }
        }
        
        [ProtoMember(4, IsRequired=false, Name="upgradeItem", DataFormat=DataFormat.Default), DefaultValue(null)]
        public ShapeShiftingUpgradeItem upgradeItem
        {
            get { return this._upgradeItem; }
            set { this._upgradeItem = value; }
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
