/*
 * Carries a move request for one goods instance: protobuf-net writes containerType as field 1 and
 * goodsInstanceId as field 2. Unknown fields read from the wire are kept in the extension object,
 * so they survive a round trip.
 */
namespace ProtoGoods {
    using System;
    using System.ComponentModel;
    using ProtoBuf;

    [Serializable, ProtoContract(Name="C0508_GoodsMoveReqMessage")]
    public class C0508_GoodsMoveReqMessage : IExtensible
    {
        private int _containerType;
        private string _goodsInstanceId = string.Empty;
        private IExtension extensionObject;

        /// <summary>
        /// Plain varint: a small non-negative value takes one byte and a negative one takes ten; 0
        /// matches the default and is not written.
        /// </summary>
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

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
