/*
 * Protobuf-net message carrying a repeated MarryPartyBlessItem list at field 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"C1325_MarryPartyBlessInfoRespMessage")]
  [Serializable]
  public class C1325_MarryPartyBlessInfoRespMessage : IExtensible
  {
    public C1325_MarryPartyBlessInfoRespMessage() {}
    
    /// <summary>
    /// Each element is written as a separate length-prefixed field-1 record. The list is created
    /// here and never swapped, so references that callers hold stay valid after decoding into it.
    /// </summary>
    private readonly List<ProtoMarry.MarryPartyBlessItem> _blessItems = new List<ProtoMarry.MarryPartyBlessItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"blessItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ProtoMarry.MarryPartyBlessItem> blessItems
    {
      get { return _blessItems; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
