/*
 * Sell request carrying a single string, goodsInstanceIds, in field 1; it is a plain string, not a
 * repeated field, so the wire holds at most one value.
 */
namespace ProtoGoods {
    using System;
    using System.ComponentModel;
    using ProtoBuf;

    [Serializable, ProtoContract(Name="C0509_GoodsSellReqMessage")]
    public class C0509_GoodsSellReqMessage : IExtensible
    {
        /// <summary>
        /// Starts as string.Empty, which equals the declared default, so an untouched message
        /// serializes to no bytes.
        /// </summary>
        private string _goodsInstanceIds = string.Empty;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="goodsInstanceIds", DataFormat=DataFormat.Default), DefaultValue("")]
        public string goodsInstanceIds
        {
            get
            {
                return this._goodsInstanceIds;
            }
            set
            {
                this._goodsInstanceIds = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
