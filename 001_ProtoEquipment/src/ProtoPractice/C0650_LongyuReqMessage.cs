/*
 * Declares an empty protobuf-net request whose encoded form is zero bytes apart from any captured
 * extension data.
 */
using System;
using ProtoBuf;

namespace ProtoPractice
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0650_LongyuReqMessage")]
    public class C0650_LongyuReqMessage : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
