/*
 * Protobuf-net contract holding a repeated list of ShapeShiftingVerveDataItem entries, a level, a
 * nested TokenAndGoodsLiteItem, a shopId, an autoSoulYuan flag and detail text. It is the type of
 * the verveItem that C2930_ShapeShiftingVerveUpgradeRespMessage carries on its tag 3.
 */
namespace ProtoShapeShifting {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="ShapeShiftingVerveItem")]
    public class ShapeShiftingVerveItem : IExtensible {
        private IExtension extensionObject;
        /// <summary>
        /// Get-only and never null. protobuf-net appends each decoded tag 1 entry, so decoding into
        /// a reused instance stacks the new entries after any already present.
        /// </summary>
        private readonly List<ShapeShiftingVerveDataItem> _verveDateItem = new List<ShapeShiftingVerveDataItem>();
        private int _level;
        private int _shopId;
        private bool _autoSoulYuan;
        private ProtoGoodsCommon.TokenAndGoodsLiteItem _tokenAndGoodsLiteItem;
        private string _detail = string.Empty;

        [ProtoMember(1, Name="verveDateItem", DataFormat=DataFormat.Default)]
        public List<ShapeShiftingVerveDataItem> verveDateItem {
            get { return this._verveDateItem; }
        }

        /// <summary>
        /// Tags 1 to 6 are fixed wire numbers, and a new member needs a tag that no peer
        /// already uses. A level or shopId of 0 equals the default and is not written.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="level", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int level {
            get { return this._level; }
            set { this._level = value; }
        }

        [ProtoMember(4, IsRequired=false, Name="shopId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int shopId {
            get { return this._shopId; }
            set { this._shopId = value; }
        }

        /// <summary>
        /// false equals DefaultValue(false) and is not written, so only true appears on the wire,
        /// as key byte 0x28 followed by 0x01.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="autoSoulYuan", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool autoSoulYuan {
            get { return this._autoSoulYuan; }
            set { this._autoSoulYuan = value; }
        }

        [ProtoMember(6, IsRequired=false, Name="detail", DataFormat=DataFormat.Default), DefaultValue("")]
        public string detail {
            get { return this._detail; }
            set { this._detail = value; }
        }

        /// <summary>
        /// Declared last but carries tag 3, so on the wire it sits between level and shopId. Null
        /// is the default and is not written, and an absent tag 3 leaves it null.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="tokenAndGoodsLiteItem", DataFormat=DataFormat.Default), DefaultValue(null)]
        public ProtoGoodsCommon.TokenAndGoodsLiteItem tokenAndGoodsLiteItem {
            get { return this._tokenAndGoodsLiteItem; }
            set { this._tokenAndGoodsLiteItem = value; }
        }

        /// <summary>
        /// Returns the holder for unknown fields. With createIfMissing false, it returns the stored
        /// extension, which stays null until protobuf-net first needs one.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
