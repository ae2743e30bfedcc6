/*
 * Request contract with no fields. protobuf-net writes it as zero bytes, and the extension hook
 * keeps unrecognised incoming fields instead of dropping them.
 */
using System;
using ProtoBuf;

namespace ProtoExpedition
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1876_ExpeditionTipsReqMessage")]
    public class C1876_ExpeditionTipsReqMessage : IExtensible
    {
        public C1876_ExpeditionTipsReqMessage() {}
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
