/*
 * Protobuf-net message with an int status at field 1 and a string info at field 2. It has the same
 * field layout as C1322_MarryPartyBookRespMessage and C1326_MarryPartyBlessRespMessage.
 */
using System;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"C1323_MarryPartyEnterRespMessage")]
  [Serializable]
  public class C1323_MarryPartyEnterRespMessage : IExtensible
  {
    public C1323_MarryPartyEnterRespMessage() {}
    
    /// <summary>
    /// The value is written as the key byte 0x08 followed by the varint. A status of 1 is the two
    /// bytes 0x08 0x01, while 0 produces no bytes at all.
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
    /// Defaults to empty, and an empty value is omitted when writing.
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
