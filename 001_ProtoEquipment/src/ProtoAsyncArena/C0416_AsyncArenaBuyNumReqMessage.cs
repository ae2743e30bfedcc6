/*
 * Declares a message with no fields, so its body is empty apart from any unknown fields kept in
 * the extension store.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ProtoAsyncArena
{
    [Serializable, ProtoContract(Name="C0416_AsyncArenaBuyNumReqMessage")]
    public class C0416_AsyncArenaBuyNumReqMessage : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
