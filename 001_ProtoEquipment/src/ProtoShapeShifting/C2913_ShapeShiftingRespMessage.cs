/*
 * Response body with five optional fields as tags 1 to 5: result, info, instanceId, state and
 * shapeCdTime, each with a DefaultValue that keeps equal values off the wire. instanceId and state
 * share their names with fields of C2913_ShapeShiftingReqMessage but sit under different tags: 3
 * and 4 here, 1 and 2 there. The tags, not the names, decide how bytes map to properties.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoShapeShifting
{
    [Serializable]
    [ProtoContract(Name="C2913_ShapeShiftingRespMessage")]
    public class C2913_ShapeShiftingRespMessage : IExtensible
    {
        private int _result;
        private string _info = string.Empty;
        private string _instanceId = string.Empty;
        private int _state;
        /// <summary>
        /// Plain int written as a TwosComplement varint; 0 is not written, so a reader sees 0 both
        /// when the sender set 0 and when it never set the field.
        /// </summary>
        private int _shapeCdTime;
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
        
        [ProtoMember(4, IsRequired=false, Name="state", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int state
        {
            get { return this._state; }
            set { this._state = value; }
        }
        
        [ProtoMember(5, IsRequired=false, Name="shapeCdTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int shapeCdTime
        {
            get { return this._shapeCdTime; }
            set { this._shapeCdTime = value; }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
