/*
 * Response body with result, info, instanceId, a bool guide and a nested ShapeShiftingItem as tags
 * 1 to 5. The nested shapeItem carries the whole ShapeShiftingItem contract, with its own lists
 * and nested objects, so this message can grow far larger than the other responses here. Fields
 * equal to their DefaultValue, including a null shapeItem, are left out when written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoShapeShifting
{
    [Serializable]
    [ProtoContract(Name="C2916_ShapeShiftingHaunterRespMessage")]
    public class C2916_ShapeShiftingHaunterRespMessage : IExtensible
    {
        private int _result;
        private string _info = string.Empty;
        private string _instanceId = string.Empty;
        /// <summary>
        /// false matches DefaultValue(false) and is not written, so only true takes space on the
        /// wire.
        /// </summary>
        private bool _guide;
        /// <summary>
        /// Null when tag 5 is absent. This is a ShapeShiftingItem, unlike the ProtoCommon.ShapeItem
        /// held by ShapeShiftingItem.shapeItem.
        /// </summary>
        private ShapeShiftingItem _shapeItem;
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
        
        [ProtoMember(3, IsRequired=false, Name="instanceId", DataFormat=DataFormat.Default), DefaultValue("")]
        public string instanceId
        {
            get { return this._instanceId; }
            set { this._instanceId = value; }
        }
        
        [ProtoMember(4, IsRequired=false, Name="guide", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool guide
        {
            get { return this._guide; }
            set { this._guide = value; }
        }
        
        [ProtoMember(5, IsRequired=false, Name="shapeItem", DataFormat=DataFormat.Default), DefaultValue(null)]
        public ShapeShiftingItem shapeItem
        {
            get { return this._shapeItem; }
            set { this._shapeItem = value; }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
