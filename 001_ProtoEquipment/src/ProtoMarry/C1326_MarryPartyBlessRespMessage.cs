/*
 * Protobuf-net message with an int status at field 1 and a string info at field 2.
 */
using System;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"C1326_MarryPartyBlessRespMessage")]
  [Serializable]
  public class C1326_MarryPartyBlessRespMessage : IExtensible
  {
    public C1326_MarryPartyBlessRespMessage() {}
    
    /// <summary>
    /// Zero is omitted on write, so after decoding, 0 means either "sent as 0" or "not sent"; the
    /// two cases cannot be distinguished.
    /// </summary>
    private int _status = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// Initialized to empty, so readers can use it without a null check after decoding.
    /// </summary>
    private string _info = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
