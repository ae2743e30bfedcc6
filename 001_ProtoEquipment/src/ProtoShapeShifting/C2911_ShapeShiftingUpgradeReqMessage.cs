/*
 * Request body with two protobuf fields, instanceId as tag 1 and type as tag 2, which protobuf-net
 * reads and writes through the attributes below. Unknown tags received with it are kept in the
 * extension object, so rewriting the message does not drop them.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoShapeShifting
{
    [Serializable]
    [ProtoContract(Name="C2911_ShapeShiftingUpgradeReqMessage")]
    public class C2911_ShapeShiftingUpgradeReqMessage : IExtensible
    {
        private string _instanceId = string.Empty;
        private int _type;
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=false, Name="instanceId", DataFormat=DataFormat.Default), DefaultValue("")]
        public string instanceId
        {
            get { return this._instanceId; }
            set { this._instanceId = value; }
        }
        
        /// <summary>
        /// TwosComplement writes type as a plain varint, so a negative value would take ten bytes
        /// on the wire.
        /// </summary>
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
