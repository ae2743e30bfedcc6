/*
 * Protobuf-net message with an int at field 1, a string at field 2 and an int at field 3, all
 * optional with defaults equal to their initializers.
 */
using System;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"C1322_MarryPartyBookReqMessage")]
  [Serializable]
  public class C1322_MarryPartyBookReqMessage : IExtensible
  {
    public C1322_MarryPartyBookReqMessage() {}
    
    /// <summary>
    /// TwosComplement writes the int as a plain varint. A value of 300 becomes the key byte 0x08
    /// followed by 0xAC 0x02, while any negative value takes ten bytes.
    /// </summary>
    private int _partyType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"partyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int partyType
    {
      get { return _partyType; }
      set { _partyType = value; }
    }
    /// <summary>
    /// Field 2 is written as the key byte 0x12, a length, then the UTF-8 bytes; an empty string is
    /// skipped entirely.
    /// </summary>
    private string _date = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"date", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string date
    {
      get { return _date; }
      set { _date = value; }
    }
    /// <summary>
    /// As with partyType, zero is the default and is left out, so a sent 0 and a missing field
    /// decode the same.
    /// </summary>
    private int _time = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
