/*
 * Declares an empty protobuf-net request contract with no members; with no extension data it
 * serializes to zero bytes, and any received fields are kept only in its extension object.
 */
using System;
using ProtoBuf;
using ProtoGoodsCommon;

namespace ProtoMarryAnswer
{
    [Serializable, ProtoContract(Name=@"C1071_MarryAnswerEnterReqMessage")]
    public class C1071_MarryAnswerEnterReqMessage : IExtensible
    {
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
