/*
 * Request body with instanceId, an int state and a bool force as tags 1 to 3. A field equal to its
 * DefaultValue is omitted when written, so a reader cannot tell an unset field from one set to
 * that default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoShapeShifting
{
    [Serializable]
    [ProtoContract(Name="C2913_ShapeShiftingReqMessage")]
    public class C2913_ShapeShiftingReqMessage : IExtensible
    {
        private string _instanceId = string.Empty;
        private int _state;
        /// <summary>
        /// Written as a single varint byte when true; false matches DefaultValue and is left out.
        /// </summary>
        private bool _force;
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=false, Name="instanceId", DataFormat=DataFormat.Default), DefaultValue("")]
        public string instanceId
        {
            get { return this._instanceId; }
            set { this._instanceId = value; }
        }
        
        /// <summary>
        /// TwosComplement varint, so a negative state would cost ten bytes on the wire.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="state", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int state
        {
            get { return this._state; }
            set { this._state = value; }
        }
        
        [ProtoMember(3, IsRequired=false, Name="force", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool force
        {
            get { return this._force; }
            set { this._force = value; }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
