/*
 * Request naming one anqi by id for the cast action; the id sits under tag 1 and is skipped on the
 * wire when 0, so 0 and absent decode alike.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoCommon;

namespace ProtoAnqi
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0827_AnqiCastReqMessage")]
    public class C0827_AnqiCastReqMessage : global::ProtoBuf.IExtensible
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
