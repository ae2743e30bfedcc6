/*
 * Protobuf-net element type for C1320_MarryPartyListRespMessage.partyList, carrying four strings
 * at fields 1 to 4 and four ints at fields 5 to 8. Every member is optional with a default equal
 * to its initializer. A decoded item therefore never holds null strings, and reads 0 for any int
 * that was not sent.
 */
using System;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"MarryPartyItem")]
  [Serializable]
  public class MarryPartyItem : IExtensible
  {
    
    private string _marryId = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marryId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string marryId
    {
      get { return _marryId; }
      set { _marryId = value; }
    }
    /// <summary>
    /// Unlike MarryPartyBookTimeItem.time, this time is a string, written length-prefixed with key
    /// byte 0x12.
    /// </summary>
    private string _time = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// Defaults to empty. An item with only marryId set encodes to one key byte, a length and the
    /// id bytes, with no bytes for the names or counts.
    /// </summary>
    private string _boyName = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"boyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string boyName
    {
      get { return _boyName; }
      set { _boyName = value; }
    }
    /// <summary>
    /// Field 4 has key byte 0x22 ((4 &lt;&lt; 3) | 2), and an empty name is not written.
    /// </summary>
    private string _girlName = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"girlName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string girlName
    {
      get { return _girlName; }
      set { _girlName = value; }
    }
    private int _partyType = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"partyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int partyType
    {
      get { return _partyType; }
      set { _partyType = value; }
    }
    /// <summary>
    /// currCount and maxCount are independent ints; nothing in this class keeps currCount at or
    /// below maxCount.
    /// </summary>
    private int _currCount = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"currCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currCount
    {
      get { return _currCount; }
      set { _currCount = value; }
    }
    /// <summary>
    /// Omitted when 0, so a receiver that divides by this value must handle 0 coming from an absent
    /// field.
    /// </summary>
    private int _maxCount = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"maxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxCount
    {
      get { return _maxCount; }
      set { _maxCount = value; }
    }
    /// <summary>
    /// The key byte for field 8 is 0x40 ((8 &lt;&lt; 3) | 0). Field numbers 1 to 15 keep every key
    /// in this item to a single byte.
    /// </summary>
    private int _status = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// Keeps undeclared fields read during decoding so they are written back on re-serialization;
    /// it is created only on demand.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
