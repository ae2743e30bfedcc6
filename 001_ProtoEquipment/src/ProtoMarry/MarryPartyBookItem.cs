/*
 * Protobuf-net element type with four ints, a string and a repeated MarryPartyBookTimeItem list at
 * fields 1 to 6. It serves as the entry type of C1321_MarryPartyBookListRespMessage.partyList.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"MarryPartyBookItem")]
  [Serializable]
  public class MarryPartyBookItem : IExtensible
  {
    
    /// <summary>
    /// Ints in this class use TwosComplement varints. Small non-negative values take one byte (127
    /// fits, 128 takes two), while negatives take ten.
    /// </summary>
    private int _partyType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"partyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int partyType
    {
      get { return _partyType; }
      set { _partyType = value; }
    }
    private int _moneyType = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"moneyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int moneyType
    {
      get { return _moneyType; }
      set { _moneyType = value; }
    }
    /// <summary>
    /// money is a 32-bit int, so it cannot hold values above 2147483647. An amount of zero is
    /// omitted on the wire.
    /// </summary>
    private int _money = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int money
    {
      get { return _money; }
      set { _money = value; }
    }
    /// <summary>
    /// Like the other ints here, 0 is left out when writing, so readers get 0 both when it was sent
    /// as 0 and when it was not sent.
    /// </summary>
    private int _number = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }
    /// <summary>
    /// Defaults to empty and is skipped when empty, so a decoded item never carries null here.
    /// </summary>
    private string _desc = string.Empty;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    /// <summary>
    /// Field 6 has no IsRequired or DefaultValue because repeated members are simply absent when
    /// empty. Decoding appends to the existing list, so decoding twice into the same instance
    /// doubles its entries unless the caller clears the list first.
    /// </summary>
    private readonly List<ProtoMarry.MarryPartyBookTimeItem> _timeList = new List<ProtoMarry.MarryPartyBookTimeItem>();
    [global::ProtoBuf.ProtoMember(6, Name=@"timeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ProtoMarry.MarryPartyBookTimeItem> timeList
    {
      get { return _timeList; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
