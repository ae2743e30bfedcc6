/*
 * Request pairing an anqi id with the instance id of a goods item, as optional fields under tags 1
 * and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoCommon;

namespace ProtoAnqi
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0831_AnqiMosaicAccReqMessage")]
    public class C0831_AnqiMosaicAccReqMessage : global::ProtoBuf.IExtensible
    {
        private int _anqiId;
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="anqiId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int anqiId
        {
            get { return this._anqiId; }
            set { this._anqiId = value; }
        }
        /// <summary>
        /// The goods instance is identified by a string rather than an int. It starts empty and is
        /// omitted when empty, and this class checks no format for it.
        /// </summary>
        private string _goodsInstanceId = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="goodsInstanceId", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string goodsInstanceId
        {
            get { return this._goodsInstanceId; }
            set { this._goodsInstanceId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
