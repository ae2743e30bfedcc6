/*
 * Protobuf-net message holding a single string, detail, at field 1.
 */
using System;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"C1327_MarryPartyDetailRespMessage")]
  [Serializable]
  public class C1327_MarryPartyDetailRespMessage : IExtensible
  {
    public C1327_MarryPartyDetailRespMessage() {}
    
    /// <summary>
    /// Written as key byte 0x0A, a length prefix and the UTF-8 bytes. An empty or null value is
    /// skipped, and the reader then sees an empty string.
    /// </summary>
    private string _detail = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string detail
    {
      get { return _detail; }
      set { _detail = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
