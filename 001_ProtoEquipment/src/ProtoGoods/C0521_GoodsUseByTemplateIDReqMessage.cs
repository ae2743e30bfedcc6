/*
 * Use request that names goods by goodsTemplateId in field 1, with a count in field 2 and a
 * goodsInstanceId string in field 3. Each field is optional and omitted at its default. A sender
 * may fill the template id, the instance id or both, and the wire shows only the non-default ones.
 */
namespace ProtoGoods {
    using System;
    using System.ComponentModel;
    using ProtoBuf;

    [Serializable, ProtoContract(Name="C0521_GoodsUseByTemplateIDReqMessage")]
    public class C0521_GoodsUseByTemplateIDReqMessage : IExtensible
    {
        private int _goodsTemplateId;
        private int _count;
        /// <summary>
        /// Starts as string.Empty, the declared default, so an unset instance id adds no bytes; for
        /// example, template 5 with count 2 encodes as four bytes: 08 05 10 02.
        /// </summary>
        private string _goodsInstanceId = string.Empty;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="goodsTemplateId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int goodsTemplateId
        {
            get
            {
                return this._goodsTemplateId;
            }
            set
            {
                this._goodsTemplateId = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="count", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int count
        {
            get
            {
                return this._count;
            }
            set
            {
                this._count = value;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="goodsInstanceId", DataFormat=DataFormat.Default), DefaultValue("")]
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

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
