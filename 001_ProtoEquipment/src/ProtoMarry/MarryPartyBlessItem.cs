/*
 * Protobuf-net element type with two ints and a TokenTypeValueItem at fields 1 to 3. It declares
 * no constructor, so protobuf-net uses the compiler-supplied parameterless one.
 */
using System;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"MarryPartyBlessItem")]
  [Serializable]
  public class MarryPartyBlessItem : IExtensible
  {
    
    /// <summary>
    /// Fields 1 and 2 match C1326_MarryPartyBlessReqMessage in number and type, although the two
    /// classes are separate types with no shared base.
    /// </summary>
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _type = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Can be null after decoding when field 3 was not sent, so readers must check it before
    /// reading its contents.
    /// </summary>
    private ProtoCommon.TokenTypeValueItem _price = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoCommon.TokenTypeValueItem price
    {
      get { return _price; }
      set { _price = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
