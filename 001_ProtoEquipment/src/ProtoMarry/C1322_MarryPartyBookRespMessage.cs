/*
 * Protobuf-net message that pairs an int status at field 1 with a string info at field 2.
 */
using System;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"C1322_MarryPartyBookRespMessage")]
  [Serializable]
  public class C1322_MarryPartyBookRespMessage : IExtensible
  {
    public C1322_MarryPartyBookRespMessage() {}
    
    /// <summary>
    /// A status of 0 equals the declared default and is not put on the wire, so readers cannot tell
    /// an explicit 0 from an absent field.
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
    /// Starts as empty, so a decoded message never holds null here even when field 2 is missing.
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
