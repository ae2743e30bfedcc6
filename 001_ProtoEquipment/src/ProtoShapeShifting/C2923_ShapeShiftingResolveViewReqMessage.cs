/*
 * Request body holding only instanceId as tag 1, serialized by protobuf-net. Unknown tags are kept
 * in the extension object returned by GetExtensionObject.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoShapeShifting
{
    [Serializable]
    [ProtoContract(Name="C2923_ShapeShiftingResolveViewReqMessage")]
    public class C2923_ShapeShiftingResolveViewReqMessage : IExtensible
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
