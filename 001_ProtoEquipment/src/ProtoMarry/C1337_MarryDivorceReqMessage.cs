/*
 * Protobuf-net message whose only declared member is an int type at field 1.
 */
using System;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"C1337_MarryDivorceReqMessage")]
  [Serializable]
  public class C1337_MarryDivorceReqMessage : IExtensible
  {
    public C1337_MarryDivorceReqMessage() {}
    
    /// <summary>
    /// Zero is the default and is not sent, so a type of 0 reaches the receiver only as the field's
    /// absence.
    /// </summary>
    private int _type = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
