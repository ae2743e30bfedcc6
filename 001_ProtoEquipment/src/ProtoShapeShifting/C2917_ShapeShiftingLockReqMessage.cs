/*
 * Request body with instanceId as tag 1 and a bool lock as tag 2. A false lock equals the
 * DefaultValue and is not written, so a reader gets false whenever tag 2 is missing.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoShapeShifting
{
    [Serializable]
    [ProtoContract(Name="C2917_ShapeShiftingLockReqMessage")]
    public class C2917_ShapeShiftingLockReqMessage : IExtensible
    {
        private string _instanceId = string.Empty;
        private bool _lock;
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=false, Name="instanceId", DataFormat=DataFormat.Default), DefaultValue("")]
        public string instanceId
        {
            get { return this._instanceId; }
            set { this._instanceId = value; }
        }
        
        [ProtoMember(2, IsRequired=false, Name="lock", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool @lock
        {
            get { return this._lock; }
            set { this._lock = value; }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
