/*
 * Response body with four fields as tags 1 to 4: instanceId, result, info and lock. Each field
 * declares a DefaultValue, so a value equal to it is left off the wire and read back as that
 * default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoShapeShifting
{
    [Serializable]
    [ProtoContract(Name="C2917_ShapeShiftingLockRespMessage")]
    public class C2917_ShapeShiftingLockRespMessage : IExtensible
    {
        /// <summary>
        /// Tag 1 here, while C2911, C2912, C2913 and C2916 responses put result at tag 1; code
        /// reading by tag must not assume result comes first.
        /// </summary>
        private string _instanceId = string.Empty;
        private int _result;
        private string _info = string.Empty;
        private bool _lock;
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=false, Name="instanceId", DataFormat=DataFormat.Default), DefaultValue("")]
        public string instanceId
        {
            get { return this._instanceId; }
            set { this._instanceId = value; }
        }
        
        [ProtoMember(2, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int result
        {
            get { return this._result; }
            set { this._result = value; }
        }
        
        [ProtoMember(3, IsRequired=false, Name="info", DataFormat=DataFormat.Default), DefaultValue("")]
        public string info
        {
            get { return this._info; }
            set { this._info = value; }
        }
        
        /// <summary>
        /// Same bool form as the lock field of C2917_ShapeShiftingLockReqMessage, but at tag 4
        /// instead of tag 2; false is not written.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="lock", DataFormat=DataFormat.Default), DefaultValue(false)]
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
