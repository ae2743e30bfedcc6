/*
 * Protobuf-net message with no declared members; its encoded body is empty apart from any unknown
 * fields kept in extensionObject.
 */
using System;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"C1337_MarryDivorceRespMessage")]
  [Serializable]
  public class C1337_MarryDivorceRespMessage : IExtensible
  {
    public C1337_MarryDivorceRespMessage() {}
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
