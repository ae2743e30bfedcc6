/*
 * Protobuf-net message with no declared members; encoding it yields zero bytes unless
 * extensionObject holds retained unknown fields.
 */
using System;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"C1324_MarrySummonReqMessage")]
  [Serializable]
  public class C1324_MarrySummonReqMessage : IExtensible
  {
    public C1324_MarrySummonReqMessage() {}
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
