/*
 * Request body holding a single instanceId string as tag 1. Unknown tags received with it are kept
 * in the extension object through GetExtensionObject.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoShapeShifting
{
    [Serializable]
    [ProtoContract(Name="C2912_ShapeShiftingQualityReqMessage")]
    public class C2912_ShapeShiftingQualityReqMessage : IExtensible
    {
        private string _instanceId = string.Empty;
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=false, Name="instanceId", DataFormat=DataFormat.Default), DefaultValue("")]
        public string instanceId
        {
            get { return this._instanceId; }
            set { this._instanceId = value; }
        }
        
        /// <summary>
        /// Explicit IExtensible member, reachable only through that interface.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
