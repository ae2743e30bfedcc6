/*
 * Protobuf-net reply contract holding maxVerve, a repeated GoodsLiteItem list, detail text, a
 * nested ProtoCommon.ShapeItem, maxScore, score, a goId string and a goodsId int, on tags 1 to 8.
 * Every scalar and string member is optional and skipped when it equals its default. A score of 0
 * or an empty goId costs no bytes and reads back as the field initializer.
 */
namespace ProtoShapeShifting {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="C2932_ShapeShiftingVerveLightPanelRespMessage")]
    public class C2932_ShapeShiftingVerveLightPanelRespMessage : IExtensible {
        private IExtension extensionObject;
        /// <summary>
        /// Readonly and get-only, so the list is never null. protobuf-net appends decoded entries
        /// to it, which means reusing one instance across several decodes accumulates items.
        /// </summary>
        private readonly List<ProtoGoodsCommon.GoodsLiteItem> _goodsLiteItem = new List<ProtoGoodsCommon.GoodsLiteItem>();
        private int _maxVerve;
        private ProtoCommon.ShapeItem _shapeItem;
        private int _score;
        private int _maxScore;
        private int _goodsId;
        private string _detail = string.Empty;
        private string _goId = string.Empty;

        /// <summary>
        /// Tags 1 to 8 are declared out of order here. protobuf-net orders fields by tag, not
        /// by property position.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="detail", DataFormat=DataFormat.Default), DefaultValue("")]
        public string detail {
            get { return this._detail; }
            set { this._detail = value; }
        }

        [ProtoMember(1, IsRequired=false, Name="maxVerve", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int maxVerve {
            get { return this._maxVerve; }
            set { this._maxVerve = value; }
        }

        [ProtoMember(4, IsRequired=false, Name="shapeItem", DataFormat=DataFormat.Default), DefaultValue(null)]
        public ProtoCommon.ShapeItem shapeItem {
            get { return this._shapeItem; }
            set { this._shapeItem = value; }
        }

        [ProtoMember(2, Name="goodsLiteItem", DataFormat=DataFormat.Default)]
        public List<ProtoGoodsCommon.GoodsLiteItem> goodsLiteItem {
            get { return this._goodsLiteItem; }
        }

        /// <summary>
        /// score (tag 6) and maxScore (tag 5) are set separately, and this class keeps no relation
        /// between them, so display code cannot assume score stays within maxScore.
        /// </summary>
        [ProtoMember(6, IsRequired=false, Name="score", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int score {
            get { return this._score; }
            set { this._score = value; }
        }

        [ProtoMember(5, IsRequired=false, Name="maxScore", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int maxScore {
            get { return this._maxScore; }
            set { this._maxScore = value; }
        }

        /// <summary>
        /// goId is a length-delimited string on tag 7 and goodsId is a varint int on tag 8.
        /// Changing either member's type would make peers using the current numbering fail to
        /// decode that tag.
        /// </summary>
        [ProtoMember(7, IsRequired=false, Name="goId", DataFormat=DataFormat.Default), DefaultValue("")]
        public string goId {
            get { return this._goId; }
            set { this._goId = value; }
        }

        /// <summary>
        /// Worked encoding: a goodsId of 300 is written as the key byte 0x40 (tag 8, varint)
        /// followed by the varint bytes 0xAC 0x02.
        /// </summary>
        [ProtoMember(8, IsRequired=false, Name="goodsId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int goodsId {
            get { return this._goodsId; }
            set { this._goodsId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
