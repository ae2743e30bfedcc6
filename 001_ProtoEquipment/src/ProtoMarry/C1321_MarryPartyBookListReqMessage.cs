/*
 * Protobuf-net message with no declared members; its encoded form holds only whatever unknown
 * fields extensionObject has kept, and is otherwise zero bytes.
 */
using System;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"C1321_MarryPartyBookListReqMessage")]
  [Serializable]
  public class C1321_MarryPartyBookListReqMessage : IExtensible
  {
    public C1321_MarryPartyBookListReqMessage() {}
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
