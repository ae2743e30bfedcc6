/*
 * Protobuf-net reply contract holding a repeated ShapeShiftingTargetItem list, an activeName
 * string, an activeId int and detail text, under tags 1 to 4.
 */
namespace ProtoShapeShifting {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="C2934_ShapeShiftingPanelRespMessage")]
    public class C2934_ShapeShiftingPanelRespMessage : IExtensible {
        private IExtension extensionObject;
        /// <summary>
        /// Created once and exposed get-only, so it is never null. protobuf-net adds each decoded
        /// tag 1 entry to it in wire order.
        /// </summary>
        private readonly List<ShapeShiftingTargetItem> _targetItem = new List<ShapeShiftingTargetItem>();
        private int _activeId;
        private string _activeName = string.Empty;
        private string _detail = string.Empty;

        [ProtoMember(1, Name="targetItem", DataFormat=DataFormat.Default)]
        public List<ShapeShiftingTargetItem> targetItem {
            get { return this._targetItem; }
        }

        [ProtoMember(2, IsRequired=false, Name="activeName", DataFormat=DataFormat.Default), DefaultValue("")]
        public string activeName {
            get { return this._activeName; }
            set { this._activeName = value; }
        }

        /// <summary>
        /// An activeId of 0 equals the default and is not sent, so 0 and an absent value read back
        /// the same. activeName and activeId are separate fields, and no link between them is kept
        /// here.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="activeId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int activeId {
            get { return this._activeId; }
            set { this._activeId = value; }
        }

        [ProtoMember(4, IsRequired=false, Name="detail", DataFormat=DataFormat.Default), DefaultValue("")]
        public string detail {
            get { return this._detail; }
            set { this._detail = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
