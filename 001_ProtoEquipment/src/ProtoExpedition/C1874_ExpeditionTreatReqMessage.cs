/*
 * Request contract with no fields of its own. Through protobuf-net it serializes to zero bytes,
 * and any unknown fields read in are kept in extensionObject.
 */
using System;
using ProtoBuf;

namespace ProtoExpedition
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1874_ExpeditionTreatReqMessage")]
    public class C1874_ExpeditionTreatReqMessage : IExtensible
    {
        public C1874_ExpeditionTreatReqMessage() {}
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
