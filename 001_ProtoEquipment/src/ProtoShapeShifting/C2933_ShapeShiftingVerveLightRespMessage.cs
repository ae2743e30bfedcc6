/*
 * Protobuf-net reply contract with result and info, two repeated GoodsLiteItem lists (liteItem on
 * tag 3 and additionLiteItem on tag 4), and a score on tag 5.
 */
namespace ProtoShapeShifting {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="C2933_ShapeShiftingVerveLightRespMessage")]
    public class C2933_ShapeShiftingVerveLightRespMessage : IExtensible {
        private IExtension extensionObject;
        /// <summary>
        /// The two lists share an element type and are told apart only by tag number. Swapping tags
        /// 3 and 4 would move items from one list to the other when decoding data from a peer that
        /// keeps the current numbering.
        /// </summary>
        private readonly List<ProtoGoodsCommon.GoodsLiteItem> _liteItem = new List<ProtoGoodsCommon.GoodsLiteItem>();
        /// <summary>
        /// Like liteItem, this list is get-only and never null. protobuf-net appends each decoded
        /// tag 4 entry, and when no tag 4 entries are on the wire the list stays empty.
        /// </summary>
        private readonly List<ProtoGoodsCommon.GoodsLiteItem> _additionLiteItem = new List<ProtoGoodsCommon.GoodsLiteItem>();
        private int _result;
        private int _score;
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

        [ProtoMember(3, Name="liteItem", DataFormat=DataFormat.Default)]
        public List<ProtoGoodsCommon.GoodsLiteItem> liteItem {
            get { return this._liteItem; }
        }

        [ProtoMember(4, Name="additionLiteItem", DataFormat=DataFormat.Default)]
        public List<ProtoGoodsCommon.GoodsLiteItem> additionLiteItem {
            get { return this._additionLiteItem; }
        }

        [ProtoMember(5, IsRequired=false, Name="score", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int score {
            get { return this._score; }
            set { this._score = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
