/*
 * Protobuf-net message with two ints, id at field 1 and type at field 2, which match
 * MarryPartyBlessItem's first two fields in number and type.
 */
using System;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"C1326_MarryPartyBlessReqMessage")]
  [Serializable]
  public class C1326_MarryPartyBlessReqMessage : IExtensible
  {
    public C1326_MarryPartyBlessReqMessage() {}
    
    /// <summary>
    /// Zero is the default and is not written, so an id of 0 arrives as if it were unset.
    /// </summary>
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Negative values fit in the int, but under TwosComplement each one costs ten bytes on the
    /// wire.
    /// </summary>
    private int _type = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
