/*
 * Declares a field-less protobuf-net request that encodes to zero bytes, keeping any unknown
 * incoming fields in its extension slot.
 */
using System;
using ProtoBuf;

namespace ProtoPractice
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0651_LongyuLevelUpReqMessage")]
    public class C0651_LongyuLevelUpReqMessage : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
