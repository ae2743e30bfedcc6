/*
 * Notification carrying one RoleSkillItem from the ProtoSkill namespace, named in full because no
 * using directive imports that namespace. The item is null when tag 1 is absent, so receivers must
 * check it before reading the skill.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoCommon;

namespace ProtoAnqi
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0834_AnqiSkillAddNotifyMessage")]
    public class C0834_AnqiSkillAddNotifyMessage : global::ProtoBuf.IExtensible
    {
        private ProtoSkill.RoleSkillItem _roleSkillItem;
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="roleSkillItem", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public ProtoSkill.RoleSkillItem roleSkillItem
        {
            get { return this._roleSkillItem; }
            set { this._roleSkillItem = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
