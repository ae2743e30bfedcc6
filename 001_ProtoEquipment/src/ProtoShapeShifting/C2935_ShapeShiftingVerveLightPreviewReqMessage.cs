/*
 * Protobuf-net request contract with one string, goodsInstanceIds, on tag 1.
 */
namespace ProtoShapeShifting {
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="C2935_ShapeShiftingVerveLightPreviewReqMessage")]
    public class C2935_ShapeShiftingVerveLightPreviewReqMessage : IExtensible {
        private IExtension extensionObject;
        private string _goodsInstanceIds = string.Empty;

        /// <summary>
        /// This is one string on tag 1, not a repeated field. An empty value equals the default, so
        /// it is left off the wire and reads back as empty.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="goodsInstanceIds", DataFormat=DataFormat.Default), DefaultValue("")]
        public string goodsInstanceIds {
            get { return this._goodsInstanceIds; }
            set { this._goodsInstanceIds = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
