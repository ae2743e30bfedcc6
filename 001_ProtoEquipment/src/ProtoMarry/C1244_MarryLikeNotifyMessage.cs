/*
 * Protobuf-net contract with a string id and two MarryBaseRoleItem sub-messages under field
 * numbers 1 to 3. Protobuf-net creates it through the public parameterless constructor and fills
 * members by field number, not by property name.
 */
using System;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"C1244_MarryLikeNotifyMessage")]
  [Serializable]
  public class C1244_MarryLikeNotifyMessage : IExtensible
  {
    public C1244_MarryLikeNotifyMessage() {}
    
    private string _marryId = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marryId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string marryId
    {
      get { return _marryId; }
      set { _marryId = value; }
    }
    /// <summary>
    /// Null is the default and is not written, so either role item can be null after decoding when
    /// the sender left it out. Readers must check both before use.
    /// </summary>
    private ProtoMarry.MarryBaseRoleItem _boyItem = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"boyItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoMarry.MarryBaseRoleItem boyItem
    {
      get { return _boyItem; }
      set { _boyItem = value; }
    }
    private ProtoMarry.MarryBaseRoleItem _girlItem = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"girlItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoMarry.MarryBaseRoleItem girlItem
    {
      get { return _girlItem; }
      set { _girlItem = value; }
    }
    /// <summary>
    /// Holds fields whose numbers this class does not declare, so they survive when a decoded
    /// instance is serialized again. GetExtensionObject creates it lazily, and only when
    /// createIfMissing is true.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
