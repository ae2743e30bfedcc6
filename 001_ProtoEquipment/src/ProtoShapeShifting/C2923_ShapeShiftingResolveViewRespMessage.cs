/*
 * Protobuf-net reply contract holding an instanceId, an int result with info text, a detail
 * string, and two optional nested items, reward and tokenItem, whose types come from other proto
 * namespaces. Each member is optional, and a member equal to its DefaultValue is skipped when
 * writing. A zero result, empty strings and null items therefore cost no bytes. On reading, an
 * absent member keeps its field initializer.
 */
namespace ProtoShapeShifting {
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Reply to the resolve view request. Tags 1 to 6 identify each member on the wire, whatever
    /// the property order here, so renumbering or reusing a tag breaks decoding against the server.
    /// </summary>
    [Serializable, ProtoContract(Name="C2923_ShapeShiftingResolveViewRespMessage")]
    public class C2923_ShapeShiftingResolveViewRespMessage : IExtensible {
        private IExtension extensionObject;
        private int _result;
        private ProtoGoodsCommon.TokenAndGoodsLiteItem _reward;
        private ProtoCommon.TokenTypeValueItem _tokenItem;
        private string _instanceId = string.Empty;
        private string _info = string.Empty;
        private string _detail = string.Empty;

        [ProtoMember(1, IsRequired=false, Name="instanceId", DataFormat=DataFormat.Default), DefaultValue("")]
        public string instanceId {
            get { return this._instanceId; }
            set { this._instanceId = value; }
        }

        /// <summary>
        /// TwosComplement writes result as a plain varint. A value of 5 takes one byte, while any
        /// negative value, such as -1, takes ten bytes because it is sign-extended to 64 bits.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int result {
            get { return this._result; }
            set { this._result = value; }
        }

        [ProtoMember(3, IsRequired=false, Name="info", DataFormat=DataFormat.Default), DefaultValue("")]
        public string info {
            get { return this._info; }
            set { this._info = value; }
        }

        /// <summary>
        /// A null reward is not written, and a reply without tag 4 decodes with reward null, so
        /// readers need a null check before using it.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="reward", DataFormat=DataFormat.Default), DefaultValue(null)]
        public ProtoGoodsCommon.TokenAndGoodsLiteItem reward {
            get { return this._reward; }
            set { this._reward = value; }
        }

        [ProtoMember(5, IsRequired=false, Name="detail", DataFormat=DataFormat.Default), DefaultValue("")]
        public string detail {
            get { return this._detail; }
            set { this._detail = value; }
        }

        [ProtoMember(6, IsRequired=false, Name="tokenItem", DataFormat=DataFormat.Default), DefaultValue(null)]
        public ProtoCommon.TokenTypeValueItem tokenItem {
            get { return this._tokenItem; }
            set { this._tokenItem = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
