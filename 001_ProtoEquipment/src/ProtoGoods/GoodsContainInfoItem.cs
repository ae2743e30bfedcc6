/*
 * Entry of the container info reply, holding an optional GoodsBaseItem in field 1 and an optional
 * TokenTypeValueItem in field 2.
 */
namespace ProtoGoods {
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoCommon;
    using ProtoGoodsCommon;

    [Serializable, ProtoContract(Name="GoodsContainInfoItem")]
    public class GoodsContainInfoItem : IExtensible
    {
        /// <summary>
        /// Both members start null, and null is not written. An entry may therefore carry goods, a
        /// token, both or neither, since nothing here forces exactly one, and readers must
        /// null-check each after reading.
        /// </summary>
        private GoodsBaseItem _goodsItem;
        private TokenTypeValueItem _tokenItem;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="goodsItem", DataFormat=DataFormat.Default), DefaultValue(null)]
        public GoodsBaseItem goodsItem
        {
            get
            {
                return this._goodsItem;
            }
            set
            {
                this._goodsItem = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="tokenItem", DataFormat=DataFormat.Default), DefaultValue(null)]
        public TokenTypeValueItem tokenItem
        {
            get
            {
                return this._tokenItem;
            }
            set
            {
                this._tokenItem = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
