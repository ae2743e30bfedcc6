/*
 * Protobuf-net message carrying only a repeated MarryPartyBookItem list at field 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"C1321_MarryPartyBookListRespMessage")]
  [Serializable]
  public class C1321_MarryPartyBookListRespMessage : IExtensible
  {
    public C1321_MarryPartyBookListRespMessage() {}
    
    /// <summary>
    /// Decoding adds to this list rather than replacing it, so merging a second payload into the
    /// same instance joins both lists. Element order follows wire order.
    /// </summary>
    private readonly List<ProtoMarry.MarryPartyBookItem> _partyList = new List<ProtoMarry.MarryPartyBookItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"partyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ProtoMarry.MarryPartyBookItem> partyList
    {
      get { return _partyList; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
