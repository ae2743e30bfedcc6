/*
 * Protobuf-net message whose only declared member is a string id at field 1.
 */
using System;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"C1245_MarryLikeReqMessage")]
  [Serializable]
  public class C1245_MarryLikeReqMessage : IExtensible
  {
    public C1245_MarryLikeReqMessage() {}
    
    /// <summary>
    /// Starts as empty to match DefaultValue(""), so an empty id is not written. A decoded message
    /// without field 1 reads back as empty rather than null.
    /// </summary>
    private string _marryId = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marryId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string marryId
    {
      get { return _marryId; }
      set { _marryId = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
