/*
 * Use request naming one goods instance and a count. Field numbers, not declaration order, fix the
 * wire layout, so goodsInstanceId is field 1 even though _count is declared first.
 */
namespace ProtoGoods {
    using System;
    using System.ComponentModel;
    using ProtoBuf;

    [Serializable, ProtoContract(Name="C0519_GoodsUseReqMessage")]
    public class C0519_GoodsUseReqMessage : IExtensible
    {
        private int _count;
        private string _goodsInstanceId = string.Empty;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="goodsInstanceId", DataFormat=DataFormat.Default), DefaultValue("")]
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
        /// A count of 0 matches the default and is omitted, so the receiver sees 0 whether it was
        /// sent or left unset.
        /// </summary>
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

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
