/*
 * Protobuf-net message with no declared fields; it encodes to zero bytes unless unknown fields
 * were kept in its extension object.
 */
using System;
using ProtoBuf;

namespace ProtoWorship
{
    [global::ProtoBuf.ProtoContract(Name = @"C1571_WorshipPanelReqMessage")]
    [Serializable]
    public partial class C1571_WorshipPanelReqMessage : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
