/*
 * Reply to the excise request that echoes the anqi id and index and returns a result code, info
 * text and two battle score values. It has the same shape as the mosaic reply but returns the
 * index instead of a nested item.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoCommon;

namespace ProtoAnqi
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0832_AnqiExciseAccRespMessage")]
    public class C0832_AnqiExciseAccRespMessage : global::ProtoBuf.IExtensible
    {
        private int _anqiId;
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="anqiId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int anqiId
        {
            get { return this._anqiId; }
            set { this._anqiId = value; }
        }
        private int _indexId;
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="indexId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int indexId
        {
            get { return this._indexId; }
            set { this._indexId = value; }
        }
        /// <summary>
        /// result sits at tag 4 and the following fields at 5 to 7. No field in this class uses tag
        /// 3, so a tag 3 sent by a peer goes to the extension object instead of a property.
        /// </summary>
        private int _result;
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="result", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int result
        {
            get { return this._result; }
            set { this._result = value; }
        }

        private string _info = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="info", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string info
        {
            get { return this._info; }
            set { this._info = value; }
        }
        /// <summary>
        /// battleSocre keeps that spelling here as in the mosaic reply, but it sits under tag 6
        /// rather than 5, so the two replies cannot share a tag-based reader.
        /// </summary>
        private int _battleSocre;
        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="battleSocre", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int battleSocre
        {
            get { return this._battleSocre; }
            set { this._battleSocre = value; }
        }
        private int _skillBattleScore;
        [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="skillBattleScore", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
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
