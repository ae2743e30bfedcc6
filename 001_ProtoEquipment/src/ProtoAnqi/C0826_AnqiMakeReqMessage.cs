/*
 * Request naming a single anqi by id for the make action. It has one optional int field under tag
 * 1, which is left off the wire when the id is 0, so an id of 0 and a missing id read the same.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoCommon;

namespace ProtoAnqi
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0826_AnqiMakeReqMessage")]
    public class C0826_AnqiMakeReqMessage : global::ProtoBuf.IExtensible
    {
        private int _anqiId;
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="anqiId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int anqiId
        {
            get { return this._anqiId; }
            set { this._anqiId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
