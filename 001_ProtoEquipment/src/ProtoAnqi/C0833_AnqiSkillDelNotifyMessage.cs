/*
 * Notification carrying one skill id under tag 1, with no other declared fields. An id of 0 is not
 * written and reads back as 0, so receivers cannot tell it from an absent id.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoCommon;

namespace ProtoAnqi
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0833_AnqiSkillDelNotifyMessage")]
    public class C0833_AnqiSkillDelNotifyMessage : global::ProtoBuf.IExtensible
    {
        private int _skillId;
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="skillId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int skillId
        {
            get { return this._skillId; }
            set { this._skillId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
