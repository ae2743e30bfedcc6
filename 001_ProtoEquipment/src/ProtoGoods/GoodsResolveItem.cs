/*
 * Entry of the goods box notification's resolveItems list, pairing an int goodsId in field 1 with
 * an embedded TokenAndGoodsLiteItem in field 2.
 */
namespace ProtoGoods {
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoGoodsCommon;

    [Serializable, ProtoContract(Name="GoodsResolveItem")]
    public class GoodsResolveItem : IExtensible
    {
        private int _goodsId;
        /// <summary>
        /// Null until set or read, and not written while null, so a reader must check liteItem
        /// before use; goodsId does not depend on it and may be set alone.
        /// </summary>
        private TokenAndGoodsLiteItem _liteItem;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="goodsId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int goodsId
        {
            get
            {
                return this._goodsId;
            }
            set
            {
                this._goodsId = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="liteItem", DataFormat=DataFormat.Default), DefaultValue(null)]
        public TokenAndGoodsLiteItem liteItem
        {
            get
            {
                return this._liteItem;
            }
            set
            {
                this._liteItem = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
