/*
 * Protobuf-net contract that wraps a single ShapeShiftingTargetItem under tag 1.
 */
namespace ProtoShapeShifting {
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="C2931_ShapeShiftingTargetNotifyMessage")]
    public class C2931_ShapeShiftingTargetNotifyMessage : IExtensible {
        private IExtension extensionObject;
        private ShapeShiftingTargetItem _targetItem;

        /// <summary>
        /// Null is the default and is not written, so a message without tag 1 decodes with
        /// targetItem null.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="targetItem", DataFormat=DataFormat.Default), DefaultValue(null)]
        public ShapeShiftingTargetItem targetItem {
            get { return this._targetItem; }
            set { this._targetItem = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
