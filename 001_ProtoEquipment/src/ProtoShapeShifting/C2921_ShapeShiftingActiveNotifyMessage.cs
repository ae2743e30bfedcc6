/*
 * Protobuf-net contract that wraps one nested ShapeShiftingItem under tag 1. A null shapeItem
 * matches DefaultValue(null), so it is left off the wire.
 */
namespace ProtoShapeShifting {
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoBuf.ProtoContract(Name="C2921_ShapeShiftingActiveNotifyMessage")]
    public class C2921_ShapeShiftingActiveNotifyMessage : IExtensible {
        private IExtension extensionObject;
        private ShapeShiftingItem _shapeItem;

        [ProtoMember(1, IsRequired=false, Name="shapeItem", DataFormat=DataFormat.Default), DefaultValue(null)]
        public ShapeShiftingItem shapeItem {
            get { return this._shapeItem; }
            set { this._shapeItem = value; }
        }

        /// <summary>
        /// Explicit interface method that protobuf-net calls to store, and later write back, fields
        /// whose tags this class does not declare.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
