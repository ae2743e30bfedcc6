/*
 * Holds the data for the anqi making panel as a protobuf-net contract: scalar stats and names, two
 * nested messages and two repeated lists. Each scalar field is optional, and its DefaultValue
 * matches its starting value. A field left at that value is skipped when serialized, and a reader
 * that finds it absent keeps the same value, so absent and default read the same. The list
 * properties have no setter; protobuf-net fills them by adding to the instances created with the
 * object. Fields the contract does not declare go to the extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoCommon;
using ProtoGoodsCommon;

namespace ProtoAnqi
{
    /// <summary>
    /// The contract Name and the tag numbers 1 to 21 below fix the wire layout. Renumbering or
    /// reusing a tag breaks compatibility with peers that decode by the current numbering.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0825_AnqiMenuMakePanelRespMessage")]
    public class C0825_AnqiMenuMakePanelRespMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Every int here is TwosComplement, which protobuf-net writes as a plain varint: small
        /// positive values take one or two bytes, but any negative value takes ten because it is
        /// sign-extended to 64 bits.
        /// </summary>
        private int _anqiId;
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="anqiId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int anqiId
        {
            get { return this._anqiId; }
            set { this._anqiId = value; }
        }
        /// <summary>
        /// Starts as string.Empty to match DefaultValue(""), so an unset name is not serialized and
        /// reads back as empty rather than null.
        /// </summary>
        private string _anqiName = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="anqiName", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string anqiName
        {
            get { return this._anqiName; }
            set { this._anqiName = value; }
        }
        private int _anqiType;
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="anqiType", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int anqiType
        {
            get { return this._anqiType; }
            set { this._anqiType = value; }
        }
        private int _anqiLevel;
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="anqiLevel", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int anqiLevel
        {
            get { return this._anqiLevel; }
            set { this._anqiLevel = value; }
        }
        private int _quality;
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="quality", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int quality
        {
            get { return this._quality; }
            set { this._quality = value; }
        }
        private int _star;
        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="star", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int star
        {
            get { return this._star; }
            set { this._star = value; }
        }
        private int _effectId;
        [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="effectId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int effectId
        {
            get { return this._effectId; }
            set { this._effectId = value; }
        }
        private int _iconId;
        [global::ProtoBuf.ProtoMember(8, IsRequired=false, Name="iconId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int iconId
        {
            get { return this._iconId; }
            set { this._iconId = value; }
        }
        private int _battleScore;
        [global::ProtoBuf.ProtoMember(9, IsRequired=false, Name="battleScore", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int battleScore
        {
            get { return this._battleScore; }
            set { this._battleScore = value; }
        }
        /// <summary>
        /// Nested message with no initial instance; it stays null unless the sender wrote tag 10,
        /// so readers must check for null before using it.
        /// </summary>
        private ShapeItem _shapeItem;
        [global::ProtoBuf.ProtoMember(10, IsRequired=false, Name="shapeItem", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public ShapeItem shapeItem
        {
            get { return this._shapeItem; }
            set { this._shapeItem = value; }
        }
        private int _coreSlot;
        [global::ProtoBuf.ProtoMember(11, IsRequired=false, Name="coreSlot", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int coreSlot
        {
            get { return this._coreSlot; }
            set { this._coreSlot = value; }
        }
        private int _normalSlot;
        [global::ProtoBuf.ProtoMember(12, IsRequired=false, Name="normalSlot", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int normalSlot
        {
            get { return this._normalSlot; }
            set { this._normalSlot = value; }
        }
        /// <summary>
        /// Like shapeItem, null unless tag 13 arrives.
        /// </summary>
        private AnqiSkillItem _skillItem;
        [global::ProtoBuf.ProtoMember(13, IsRequired=false, Name="skillItem", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public AnqiSkillItem skillItem
        {
            get { return this._skillItem; }
            set { this._skillItem = value; }
        }
        private string _wearGrade = string.Empty;
        [global::ProtoBuf.ProtoMember(14, IsRequired=false, Name="wearGrade", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string wearGrade
        {
            get { return this._wearGrade; }
            set { this._wearGrade = value; }
        }
        /// <summary>
        /// Read-only and created with the object, so goodsItem is never null. protobuf-net adds
        /// each received tag-15 element to this list, so deserializing into an already filled
        /// instance appends rather than replaces.
        /// </summary>
        private readonly List<GoodsLiteItem> _goodsItem = new List<GoodsLiteItem>();
        [global::ProtoBuf.ProtoMember(15, Name="goodsItem", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public List<GoodsLiteItem> goodsItem
        {
            get { return this._goodsItem; }
        }

        private int _curExp;
        [global::ProtoBuf.ProtoMember(16, IsRequired=false, Name="curExp", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int curExp
        {
            get { return this._curExp; }
            set { this._curExp = value; }
        }
        private int _maxExp;
        [global::ProtoBuf.ProtoMember(17, IsRequired=false, Name="maxExp", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int maxExp
        {
            get { return this._maxExp; }
            set { this._maxExp = value; }
        }
        private readonly List<AnqiGoodsAccItem> _anqiGoodsAccItem = new List<AnqiGoodsAccItem>();
        [global::ProtoBuf.ProtoMember(18, Name="anqiGoodsAccItem", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public List<AnqiGoodsAccItem> anqiGoodsAccItem
        {
            get { return this._anqiGoodsAccItem; }
        }

        private string _biography = string.Empty;
        [global::ProtoBuf.ProtoMember(19, IsRequired=false, Name="biography", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string biography
        {
            get { return this._biography; }
            set { this._biography = value; }
        }
        private bool _wear;
        /// <summary>
        /// DefaultValue(default(bool)) is false, so only wear = true is actually written under tag
        /// 20.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired=false, Name="wear", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool))]
        public bool wear
        {
            get { return this._wear; }
            set { this._wear = value; }
        }
        private int _castLevel;
        [global::ProtoBuf.ProtoMember(21, IsRequired=false, Name="castLevel", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int castLevel
        {
            get { return this._castLevel; }
            set { this._castLevel = value; }
        }
        /// <summary>
        /// Stores fields this contract does not declare, such as tags a newer sender adds, so they
        /// survive a read and re-write; it stays null until first needed.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this with createIfMissing true when it meets an undeclared field
        /// while reading; the shared helper allocates the extension into the field through the ref
        /// parameter only then.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
