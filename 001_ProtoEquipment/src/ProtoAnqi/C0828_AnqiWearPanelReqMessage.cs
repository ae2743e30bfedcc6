/*
 * Request with no declared fields; it serializes to an empty payload, and any fields a sender
 * includes are kept only in the extension object.
 */
using System;
using ProtoBuf;
using ProtoCommon;

namespace ProtoAnqi
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0828_AnqiWearPanelReqMessage")]
    public class C0828_AnqiWearPanelReqMessage : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
