/*
 * Protobuf-net message carrying one string id at field 1.
 */
using System;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"C1323_MarryPartyEnterReqMessage")]
  [Serializable]
  public class C1323_MarryPartyEnterReqMessage : IExtensible
  {
    public C1323_MarryPartyEnterReqMessage() {}
    
    /// <summary>
    /// Only field number 1 goes on the wire, not the name marryId. Changing the number breaks
    /// decoding against peers still using 1, while renaming the property does not.
    /// </summary>
    private string _marryId = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marryId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string marryId
    {
      get { return _marryId; }
      set { _marryId = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
