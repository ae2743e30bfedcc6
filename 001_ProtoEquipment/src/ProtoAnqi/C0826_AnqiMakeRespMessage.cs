/*
 * Reply to the make request that echoes the anqi id and adds a success flag, failure text, an
 * optional AnqiDataItem and a repeated list of collect items. success and show default to false
 * and are written only when true, so a message with nothing set decodes as a failure with empty
 * failureInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoCommon;

namespace ProtoAnqi
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0826_AnqiMakeRespMessage")]
    public class C0826_AnqiMakeRespMessage : global::ProtoBuf.IExtensible
    {
        private int _anqiId;
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="anqiId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int anqiId
        {
            get { return this._anqiId; }
            set { this._anqiId = value; }
        }
        private bool _success;
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="success", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool))]
        public bool success
        {
            get { return this._success; }
            set { this._success = value; }
        }
        /// <summary>
        /// Empty by default and omitted when empty; readers get string.Empty, not null, when the
        /// sender left it out.
        /// </summary>
        private string _failureInfo = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="failureInfo", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string failureInfo
        {
            get { return this._failureInfo; }
            set { this._failureInfo = value; }
        }

        /// <summary>
        /// Null unless tag 4 was sent. Nothing in this class ties its presence to success, so
        /// readers must check it on its own.
        /// </summary>
        private AnqiDataItem _item;
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="item", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public AnqiDataItem item
        {
            get { return this._item; }
            set { this._item = value; }
        }
        /// <summary>
        /// Never null; incoming tag-5 elements are appended to the existing list instance.
        /// </summary>
        private readonly List<AnqiMenuCollectItem> _collectItems = new List<AnqiMenuCollectItem>();
        [global::ProtoBuf.ProtoMember(5, Name="collectItems", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public List<AnqiMenuCollectItem> collectItems
        {
            get { return this._collectItems; }
        }

        private bool _show;
        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="show", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool))]
        public bool show
        {
            get { return this._show; }
            set { this._show = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
