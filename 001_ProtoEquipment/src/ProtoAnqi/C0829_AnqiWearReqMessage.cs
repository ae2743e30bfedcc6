/*
 * Request that names one anqi by id and carries a wear flag and an index. wear is serialized only
 * when true and indexId only when non-zero, so a request with wear false and index 0 carries
 * nothing beyond the id.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoCommon;

namespace ProtoAnqi
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0829_AnqiWearReqMessage")]
    public class C0829_AnqiWearReqMessage : global::ProtoBuf.IExtensible
    {
        private int _anqiId;
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="anqiId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int anqiId
        {
            get { return this._anqiId; }
            set { this._anqiId = value; }
        }
        private bool _wear;
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="wear", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool))]
        public bool wear
        {
            get { return this._wear; }
            set { this._wear = value; }
        }

        /// <summary>
        /// A negative indexId is legal in the type and would take ten bytes on the wire as a
        /// sign-extended varint.
        /// </summary>
        private int _indexId;
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="indexId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int indexId
        {
            get { return this._indexId; }
            set { this._indexId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
