/*
 * Protobuf-net element type for entries of MarryPartyBookItem.timeList, holding a string at field
 * 1 and two ints at fields 2 and 3.
 */
using System;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"MarryPartyBookTimeItem")]
  [Serializable]
  public class MarryPartyBookTimeItem : IExtensible
  {
    
    /// <summary>
    /// Written as key byte 0x0A, a length and the UTF-8 bytes; the empty default is not written.
    /// </summary>
    private string _date = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"date", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string date
    {
      get { return _date; }
      set { _date = value; }
    }
    /// <summary>
    /// Field 2 is a varint here, whereas field 2 of MarryPartyItem (also named time) is a
    /// length-prefixed string, so bytes of one item type cannot be decoded as the other.
    /// </summary>
    private int _time = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// Zero equals the default and is omitted, so a decoded status of 0 also covers a missing
    /// field.
    /// </summary>
    private int _status = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
