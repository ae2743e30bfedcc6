/*
 * Protobuf-net contract that carries an instanceId string on tag 1 and a repeated list of
 * ProtoSkill.RoleSkillItem entries on tag 2.
 */
namespace ProtoShapeShifting {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Serializable, ProtoBuf.ProtoContract(Name="C2922_ShapeShiftingSkillNotifyMessage")]
    public class C2922_ShapeShiftingSkillNotifyMessage : IExtensible {
        /// <summary>
        /// The list is get-only and readonly, so protobuf-net fills it by adding to it. Decoding
        /// into an instance that already holds entries appends the new ones after the old ones
        /// instead of replacing them.
        /// </summary>
        private readonly List<ProtoSkill.RoleSkillItem> _shapeSkillItems = new List<ProtoSkill.RoleSkillItem>();
        private IExtension extensionObject;
        /// <summary>
        /// Starts as an empty string, so a message without tag 1 reads as empty, never null.
        /// </summary>
        private string _instanceId = string.Empty;

        [ProtoMember(1, IsRequired=false, Name="instanceId", DataFormat=DataFormat.Default), DefaultValue("")]
        public string instanceId {
            get { return this._instanceId; }
            set { this._instanceId = value; }
        }

        [ProtoMember(2, Name="shapeSkillItems", DataFormat=DataFormat.Default)]
        public List<ProtoSkill.RoleSkillItem> shapeSkillItems {
            get { return this._shapeSkillItems; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
