/*
 * Protobuf-net message holding a single string, info, at field 1.
 */
using System;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"C1335_MairriageHowtoPlayRespMessage")]
  [Serializable]
  public class C1335_MairriageHowtoPlayRespMessage : IExtensible
  {
    public C1335_MairriageHowtoPlayRespMessage() {}
    
    /// <summary>
    /// The empty initializer matches DefaultValue(""), so an absent field 1 and an empty string
    /// decode identically.
    /// </summary>
    private string _info = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
