/*
 * Reply to the cast request carrying the echoed id, an outcome flag with failure text, the nested
 * cast data and two battle score values. All scalars are optional with defaults equal to their
 * starting values, so a zero or false field is not serialized.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoCommon;

namespace ProtoAnqi
{
    /// <summary>
    /// Tags 1 to 6 form the wire contract; new fields need new tag numbers rather than reuse of
    /// these.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0827_AnqiCastRespMessage")]
    public class C0827_AnqiCastRespMessage : global::ProtoBuf.IExtensible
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
        private string _failureInfo = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="failureInfo", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string failureInfo
        {
            get { return this._failureInfo; }
            set { this._failureInfo = value; }
        }

        /// <summary>
        /// Stays null when tag 4 is absent. A reply can therefore arrive without cast data, and
        /// callers must null-check it.
        /// </summary>
        private AnqiCastDataItem _castDataItem;
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="castDataItem", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public AnqiCastDataItem castDataItem
        {
            get { return this._castDataItem; }
            set { this._castDataItem = value; }
        }
        /// <summary>
        /// battleScore and skillBattleScore are separate fields under tags 5 and 6. This class does
        /// not combine them, and either reads as 0 when the sender omitted it.
        /// </summary>
        private int _battleScore;
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="battleScore", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int battleScore
        {
            get { return this._battleScore; }
            set { this._battleScore = value; }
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
