/*
 * Protobuf-net contract carrying only an instanceId string under tag 1.
 */
namespace ProtoShapeShifting {
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="C2926_ShapeShiftingRemoveNotifyMessage")]
    public class C2926_ShapeShiftingRemoveNotifyMessage : IExtensible {
        private IExtension extensionObject;
        /// <summary>
        /// Initialized to empty, which equals DefaultValue(""), so an empty id is not written and a
        /// message lacking tag 1 decodes as empty, not null.
        /// </summary>
        private string _instanceId = string.Empty;

        [ProtoMember(1, IsRequired=false, Name="instanceId", DataFormat=DataFormat.Default), DefaultValue("")]
        public string instanceId {
            get { return this._instanceId; }
            set { this._instanceId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
