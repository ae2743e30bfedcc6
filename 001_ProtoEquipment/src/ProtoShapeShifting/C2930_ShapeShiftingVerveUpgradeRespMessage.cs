/*
 * Protobuf-net reply contract with an int result, info text, one nested ShapeShiftingVerveItem and
 * a repeated list of ShapeShiftingPersistTimeItem entries, under tags 1 to 4. The list is created
 * at construction and is get-only, so it is never null. An empty list writes nothing on the wire.
 */
namespace ProtoShapeShifting {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="C2930_ShapeShiftingVerveUpgradeRespMessage")]
    public class C2930_ShapeShiftingVerveUpgradeRespMessage : IExtensible {
        private IExtension extensionObject;
        /// <summary>
        /// protobuf-net adds decoded entries to this same list, so decoding into an instance that
        /// already holds items appends to them. Each entry is written as its own tag 4 field, not
        /// packed, because it is a message type.
        /// </summary>
        private readonly List<ShapeShiftingPersistTimeItem> _shiftingPersisTimeItems = new List<ShapeShiftingPersistTimeItem>();
        private int _result;
        private ShapeShiftingVerveItem _verveItem;
        private string _info = string.Empty;

        [ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int result {
            get { return this._result; }
            set { this._result = value; }
        }

        [ProtoMember(2, IsRequired=false, Name="info", DataFormat=DataFormat.Default), DefaultValue("")]
        public string info {
            get { return this._info; }
            set { this._info = value; }
        }

        [ProtoMember(3, IsRequired=false, Name="verveItem", DataFormat=DataFormat.Default), DefaultValue(null)]
        public ShapeShiftingVerveItem verveItem {
            get { return this._verveItem; }
            set { this._verveItem = value; }
        }

        [ProtoMember(4, Name="shiftingPersisTimeItems", DataFormat=DataFormat.Default)]
        public List<ShapeShiftingPersistTimeItem> shiftingPersisTimeItems {
            get { return this._shiftingPersisTimeItems; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
