/*
 * Protobuf-net message holding a single string, help, at field 1.
 */
using System;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"C1246_MarriageHelpRespMessage")]
  [Serializable]
  public class C1246_MarriageHelpRespMessage : IExtensible
  {
    public C1246_MarriageHelpRespMessage() {}
    
    /// <summary>
    /// A null or empty value is not written and the receiver then sees an empty string, so an empty
    /// text cannot be told apart from an absent one.
    /// </summary>
    private string _help = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"help", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string help
    {
      get { return _help; }
      set { _help = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
