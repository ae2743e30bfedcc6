/*
 * Reply to the mosaic request: it echoes the anqi id and returns the affected AnqiGoodsAccItem, an
 * int result code with info text, and two battle score values. Unlike the make and cast replies,
 * it reports the outcome as an int rather than a success bool, so 0 is both the default and what
 * an omitted result decodes to.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoCommon;

namespace ProtoAnqi
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0831_AnqiMosaicAccRespMessage")]
    public class C0831_AnqiMosaicAccRespMessage : global::ProtoBuf.IExtensible
    {
        private int _anqiId;
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="anqiId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int anqiId
        {
            get { return this._anqiId; }
            set { this._anqiId = value; }
        }
        /// <summary>
        /// A single nested item, null when tag 2 is absent. The panel reply carries a list of this
        /// same type instead.
        /// </summary>
        private AnqiGoodsAccItem _anqiGoodsAccItem;
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="anqiGoodsAccItem", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public AnqiGoodsAccItem anqiGoodsAccItem
        {
            get { return this._anqiGoodsAccItem; }
            set { this._anqiGoodsAccItem = value; }
        }
        private int _result;
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="result", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int result
        {
            get { return this._result; }
            set { this._result = value; }
        }

        private string _info = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="info", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string info
        {
            get { return this._info; }
            set { this._info = value; }
        }
        /// <summary>
        /// Spelled battleSocre in both the property and the contract Name. Binary decoding matches
        /// by tag 5 only, but code that looks the member up by name must use this spelling.
        /// </summary>
        private int _battleSocre;
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="battleSocre", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int battleSocre
        {
            get { return this._battleSocre; }
            set { this._battleSocre = value; }
        }
        private int _skillBattleScore;
        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="skillBattleScore", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int skillBattleScore
        {
            get { return this._skillBattleScore; }
            set { this._skillBattleScore = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
