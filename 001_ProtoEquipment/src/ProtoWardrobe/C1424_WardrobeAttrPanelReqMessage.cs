/*
 * Protobuf-net message with no declared fields; it encodes to zero bytes unless unknown fields
 * were kept in its extension object.
 */
using System;
using ProtoBuf;

namespace ProtoWardrobe
{
    [global::ProtoBuf.ProtoContract(Name = @"C1424_WardrobeAttrPanelReqMessage")]
    [Serializable]
    public partial class C1424_WardrobeAttrPanelReqMessage : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
