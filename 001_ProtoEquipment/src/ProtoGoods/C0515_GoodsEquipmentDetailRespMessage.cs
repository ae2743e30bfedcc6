/*
 * Reply to the equipment detail request. Fields 1, 2, 4 and 5 repeat containerType,
 * goodsInstanceId, tipsSource and roleId with the same numbers and formats, so these values can be
 * copied straight across from the request. Field 3 carries the goods data as an embedded
 * GoodsBaseItem.
 */
namespace ProtoGoods {
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoGoodsCommon;

    [Serializable, ProtoContract(Name="C0515_GoodsEquipmentDetailRespMessage")]
    public class C0515_GoodsEquipmentDetailRespMessage : IExtensible
    {
        private int _containerType;
        private string _goodsInstanceId = string.Empty;
        /// <summary>
        /// Null until set or read; a null goodsItem is not written, so reading a reply without
        /// field 3 leaves it null, and readers must check it before use.
        /// </summary>
        private GoodsBaseItem _goodsItem;
        private int _tipsSource;
        private int _roleId;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="containerType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int containerType
        {
            get
            {
                return this._containerType;
            }
            set
            {
                this._containerType = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="goodsInstanceId", DataFormat=DataFormat.Default), DefaultValue("")]
        public string goodsInstanceId
        {
            get
            {
                return this._goodsInstanceId;
            }
            set
            {
                this._goodsInstanceId = value;
            }
        }

        /// <summary>
        /// Field 3 is a length-delimited embedded message here, while the request uses field 3 for
        /// an int goodsId, so the two types cannot be read as each other.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="goodsItem", DataFormat=DataFormat.Default), DefaultValue(null)]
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

        [ProtoMember(4, IsRequired=false, Name="tipsSource", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int tipsSource
        {
            get
            {
                return this._tipsSource;
            }
            set
            {
                this._tipsSource = value;
            }
        }

        [ProtoMember(5, IsRequired=false, Name="roleId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int roleId
        {
            get
            {
                return this._roleId;
            }
            set
            {
                this._roleId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
