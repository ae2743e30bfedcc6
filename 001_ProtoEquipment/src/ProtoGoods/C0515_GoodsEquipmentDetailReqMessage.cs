/*
 * Request for equipment details with five optional fields: containerType, goodsInstanceId,
 * goodsId, tipsSource and roleId as fields 1 to 5. Each is written only when it differs from its
 * default, so a request that sets only goodsInstanceId carries just field 2. The reply type uses
 * the same numbers and formats for fields 1, 2, 4 and 5, and puts the goods data in field 3, where
 * this request has goodsId.
 */
namespace ProtoGoods {
    using System;
    using System.ComponentModel;
    using ProtoBuf;

    [Serializable, ProtoContract(Name="C0515_GoodsEquipmentDetailReqMessage")]
    public class C0515_GoodsEquipmentDetailReqMessage : IExtensible
    {
        private int _containerType;
        /// <summary>
        /// The empty string is both the start value and the declared default, so it is omitted on
        /// write; a null value also writes nothing.
        /// </summary>
        private string _goodsInstanceId = string.Empty;
        private int _goodsId;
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

        [ProtoMember(3, IsRequired=false, Name="goodsId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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

        /// <summary>
        /// Plain varint here, while the wear notification encodes roleId as ZigZag; a negative id
        /// costs ten bytes in this field.
        /// </summary>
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
