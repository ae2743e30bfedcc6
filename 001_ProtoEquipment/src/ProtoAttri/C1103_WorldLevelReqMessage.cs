/*
 * Declares a request with no fields, so it serializes to an empty body apart from any kept unknown
 * fields.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ProtoAttri
{
    [Serializable, ProtoContract(Name="C1103_WorldLevelReqMessage")]
    public class C1103_WorldLevelReqMessage : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
