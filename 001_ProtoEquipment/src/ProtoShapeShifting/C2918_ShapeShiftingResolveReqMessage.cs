/*
 * Request body with instanceIdArr as tag 1 and an int type as tag 2. instanceIdArr is declared as
 * a single string, not a repeated field, so protobuf-net reads and writes it as one value.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoShapeShifting
{
    [Serializable]
    [ProtoContract(Name="C2918_ShapeShiftingResolveReqMessage")]
    public class C2918_ShapeShiftingResolveReqMessage : IExtensible
    {
        /// <summary>
        /// Single string here, whereas C2918_ShapeShiftingResolveRespMessage declares its tag 1 as
        /// a List&lt;string&gt;.
        /// </summary>
        private string _instanceIdArr = string.Empty;
        private int _type;
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=false, Name="instanceIdArr", DataFormat=DataFormat.Default), DefaultValue("")]
        public string instanceIdArr
        {
            get { return this._instanceIdArr; }
            set { this._instanceIdArr = value; }
        }
        
        [ProtoMember(2, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int type
        {
            get { return this._type; }
            set { this._type = value; }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
