/*
 * Protobuf-net message with no declared members; it encodes to zero bytes unless extensionObject
 * holds unknown fields kept from decoding.
 */
using System;
using ProtoBuf;

namespace ProtoMarryAnswer
{
  [global::ProtoBuf.ProtoContract(Name=@"C1070_MarryAnswerReqMessage")]
  [Serializable]
  public class C1070_MarryAnswerReqMessage : IExtensible
  {
    public C1070_MarryAnswerReqMessage() {}
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
