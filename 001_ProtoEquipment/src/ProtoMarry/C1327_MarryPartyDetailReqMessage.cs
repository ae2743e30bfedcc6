/*
 * Protobuf-net message with no declared members; it encodes to zero bytes unless unknown fields
 * are held in extensionObject.
 */
using System;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"C1327_MarryPartyDetailReqMessage")]
  [Serializable]
  public class C1327_MarryPartyDetailReqMessage : IExtensible
  {
    public C1327_MarryPartyDetailReqMessage() {}
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
