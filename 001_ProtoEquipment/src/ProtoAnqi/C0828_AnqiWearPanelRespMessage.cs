/*
 * Reply for the wear panel, holding two repeated lists of AnqiWearPanelItem entries and a total
 * battle score, and declaring the AnqiWearPanelItem contract itself. Both lists use the same item
 * type, so items and passiveItems differ on the wire only by their tag, 1 or 2. Each item pairs an
 * index with an anqi id, a lock flag, a grade string and a goto id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoCommon;

namespace ProtoAnqi
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0828_AnqiWearPanelRespMessage")]
    public class C0828_AnqiWearPanelRespMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Never null; protobuf-net appends each tag-1 element here, and an empty list is simply
        /// absent from the payload.
        /// </summary>
        private readonly List<AnqiWearPanelItem> _items = new List<AnqiWearPanelItem>();
        [global::ProtoBuf.ProtoMember(1, Name="items", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public List<AnqiWearPanelItem> items
        {
            get { return this._items; }
        }
        private readonly List<AnqiWearPanelItem> _passiveItems = new List<AnqiWearPanelItem>();
        [global::ProtoBuf.ProtoMember(2, Name="passiveItems", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public List<AnqiWearPanelItem> passiveItems
        {
            get { return this._passiveItems; }
        }

        private int _battleScore;
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="battleScore", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int battleScore
        {
            get { return this._battleScore; }
            set { this._battleScore = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One panel entry. All five fields are optional, so an entry with every field at its default
    /// serializes to zero bytes but still counts as one element of the enclosing list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="AnqiWearPanelItem")]
    public class AnqiWearPanelItem : global::ProtoBuf.IExtensible
    {
        private int _indexId;
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="indexId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int indexId
        {
            get { return this._indexId; }
            set { this._indexId = value; }
        }
        private int _anqiId;
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="anqiId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int anqiId
        {
            get { return this._anqiId; }
            set { this._anqiId = value; }
        }
        private bool _lock;
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="lock", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool))]
        public bool @lock
        {
            get { return this._lock; }
            set { this._lock = value; }
        }
        private string _grade = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="grade", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string grade
        {
            get { return this._grade; }
            set { this._grade = value; }
        }

        /// <summary>
        /// 0 is both the default and what a missing field decodes to, so a reader cannot tell an
        /// unset gotoid from an explicit 0.
        /// </summary>
        private int _gotoid;
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="gotoid", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int gotoid
        {
            get { return this._gotoid; }
            set { this._gotoid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
