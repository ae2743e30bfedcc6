/*
 * Protobuf-net message with no declared members; unless unknown fields are kept in
 * extensionObject, it serializes to zero bytes.
 */
using System;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"C1246_MarriageHelpReqMessage")]
  [Serializable]
  public class C1246_MarriageHelpReqMessage : IExtensible
  {
    public C1246_MarriageHelpReqMessage() {}
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
