/*
 * Protobuf-net message with no declared fields; it encodes to zero bytes unless unknown fields
 * were kept in its extension object.
 */
using System;
using ProtoBuf;

namespace ProtoWing
{
    [global::ProtoBuf.ProtoContract(Name = @"C0441_WingTrainPanelReqMessage")]
    [Serializable]
    public partial class C0441_WingTrainPanelReqMessage : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
