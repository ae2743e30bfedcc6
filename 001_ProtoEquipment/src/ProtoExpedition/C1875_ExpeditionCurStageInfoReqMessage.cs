/*
 * Request contract with no body. protobuf-net writes it as zero bytes, and fields it does not know
 * on read are held in extensionObject and written back out.
 */
using System;
using ProtoBuf;

namespace ProtoExpedition
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1875_ExpeditionCurStageInfoReqMessage")]
    public class C1875_ExpeditionCurStageInfoReqMessage : IExtensible
    {
        public C1875_ExpeditionCurStageInfoReqMessage() {}
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
