/*
 * Protobuf-net message with no declared fields; its encoded body is empty unless unknown fields
 * from an earlier decode were kept in extensionObject.
 */
using System;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"C1320_MarryPartyListReqMessage")]
  [Serializable]
  public class C1320_MarryPartyListReqMessage : IExtensible
  {
    public C1320_MarryPartyListReqMessage() {}
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
